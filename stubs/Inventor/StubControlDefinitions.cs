// Stands in for Inventor.ControlDefinitions: every command definition, looked up by internal
// name; Inventor's own "Customize" command (AppCustomizeCmd) is there from the start.
namespace Inventor.Stub
{
    public class StubControlDefinitions : StubCollection<StubButtonDefinition>, ControlDefinitions
    {
        public StubControlDefinitions(StubApplication application) : base(d => d.InternalName)
        {
            Application = application;
            // This is the only built-in command in this stub, while Inventor starts with all of
            // its own definitions, so looking up any other built-in name fails here.
            AddButtonDefinition("Customize", "AppCustomizeCmd", CommandTypesEnum.kQueryOnlyCmdType, "");
        }

        public StubApplication Application { get; }

        public ControlDefinition this[object Index] => Get(Index);

        public ButtonDefinition AddButtonDefinition(string DisplayName, string InternalName, CommandTypesEnum Classification, object ClientId, string DescriptionText = "", string ToolTipText = "", object StandardIcon = null, object LargeIcon = null, ButtonDisplayEnum ButtonDisplay = ButtonDisplayEnum.kDisplayTextInLearningMode)
        {
            CheckNewName(InternalName);
            var definition = new StubButtonDefinition(this, DisplayName, InternalName, Classification, ClientId as string, DescriptionText, ToolTipText, StandardIcon, LargeIcon, ButtonDisplay);
            Items.Add(definition);
            return definition;
        }
    }
}
