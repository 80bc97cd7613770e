// Stands in for Inventor.CommandManager: the command definitions of Inventor and of the add-ins,
// and the interactions made for picking.
using System.Collections.Generic;
using System.Linq;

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

        public List<StubInteractionEvents> Interactions { get; } = new List<StubInteractionEvents>();

        public InteractionEvents CreateInteractionEvents()
        {
            var interaction = new StubInteractionEvents();
            Interactions.Add(interaction);
            return interaction;
        }

        /// <summary>
        /// The user picks an entity: false when no running interaction takes it.
        /// </summary>
        public bool Pick(object entity)
        {
            return Interactions.Where(i => i.IsRunning).ToList().Any(i => ((StubSelectEvents)i.SelectEvents).Select(entity));
        }
    }
}
