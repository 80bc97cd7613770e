// Stands in for Inventor.RibbonPanel: one panel of a tab and its controls.
namespace Inventor.Stub
{
    public class StubRibbonPanel : RibbonPanel
    {
        private readonly StubRibbonPanels _panels;

        public StubRibbonPanel(StubRibbonPanels panels, string displayName, string internalName, string clientId)
        {
            _panels = panels;
            DisplayName = displayName;
            InternalName = internalName;
            ClientId = clientId;
        }

        public string DisplayName { get; }

        public string InternalName { get; }

        public string ClientId { get; }

        CommandControls RibbonPanel.CommandControls => CommandControls;

        public StubCommandControls CommandControls { get; } = new StubCommandControls();

        public void Delete()
        {
            _panels.Items.Remove(this);
        }
    }
}
