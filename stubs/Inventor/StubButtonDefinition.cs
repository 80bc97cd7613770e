// Stands in for Inventor.ButtonDefinition: a button command; Execute does what a click does.
namespace Inventor.Stub
{
    public class StubButtonDefinition : ButtonDefinition
    {
        private readonly StubControlDefinitions _definitions;

        public StubButtonDefinition(StubControlDefinitions definitions, string displayName, string internalName, CommandTypesEnum classification, string clientId, string descriptionText, string toolTipText, object standardIcon, object largeIcon, ButtonDisplayEnum buttonDisplay)
        {
            _definitions = definitions;
            DisplayName = displayName;
            InternalName = internalName;
            Classification = classification;
            ClientId = clientId;
            DescriptionText = descriptionText;
            ToolTipText = toolTipText;
            StandardIcon = standardIcon;
            LargeIcon = largeIcon;
            ButtonDisplay = buttonDisplay;
        }

        public event ButtonDefinitionSink_OnExecuteEventHandler OnExecute;

        public string DisplayName { get; }

        public string InternalName { get; }

        public CommandTypesEnum Classification { get; }

        public string ClientId { get; }

        public string DescriptionText { get; }

        public string ToolTipText { get; }

        public object StandardIcon { get; }

        public object LargeIcon { get; }

        public ButtonDisplayEnum ButtonDisplay { get; }

        public bool Enabled { get; set; } = true;

        public bool Pressed { get; set; }

        /// <summary>
        /// Runs the command as a click on its button does.
        /// </summary>
        public void Execute()
        {
            OnExecute?.Invoke(new StubNameValueMap());
        }

        /// <summary>
        /// Deletes the definition and the controls that show it.
        /// </summary>
        public void Delete()
        {
            _definitions.Items.Remove(this);
            foreach (StubRibbon ribbon in ((StubUserInterfaceManager)_definitions.Application.UserInterfaceManager).Ribbons)
            {
                foreach (StubRibbonTab tab in ribbon.RibbonTabs)
                {
                    foreach (StubRibbonPanel panel in tab.RibbonPanels)
                    {
                        panel.CommandControls.Items.RemoveAll(c => c.ControlDefinition == this);
                    }
                }
            }
        }
    }
}
