using System;

namespace PelsaVel.Autodesk.Apps.Inventor.Commands
{
    /// <summary>
    /// Abstract base class for a command.
    /// A command is typically invoked by clicking on a button in the user interface
    /// </summary>
    public abstract class Command : CommandBase
    {
        protected Command(InventorAddIn addIn) : base(addIn.InventorApplication)
        {
            if (addIn == null)
            {
                throw new ArgumentNullException(nameof(addIn));
            }

            AddIn = addIn;
        }

        public InventorAddIn AddIn { get; }

        public override void Start()
        {
            // ButtonDefinition must exist here, since its name is logged before base.Start.
            AddIn.Log("Starting command: {0}", ButtonDefinition.DisplayName);
            base.Start();
        }

        public override void Stop()
        {
            AddIn.Log("Stopping command: {0}", ButtonDefinition.DisplayName);
            base.Stop();
        }
    }
}
