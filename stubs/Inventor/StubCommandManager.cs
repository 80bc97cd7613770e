// Stands in for Inventor.CommandManager: the command definitions of Inventor and of the add-ins.
namespace Inventor.Stub
{
    public class StubCommandManager : CommandManager
    {
        public StubCommandManager(StubApplication application)
        {
            ControlDefinitions = new StubControlDefinitions(application);
        }

        ControlDefinitions CommandManager.ControlDefinitions => ControlDefinitions;

        public StubControlDefinitions ControlDefinitions { get; }

        public InteractionEvents CreateInteractionEvents() => new StubInteractionEvents();
    }
}
