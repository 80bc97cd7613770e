/*
 * Command that, when started, builds an ActionCreatePoints for the add-in, logs, runs its
 * PickAndCreate, logs again and then stops itself.
 */
using PelsaVel.Autodesk.Apps.Inventor.Commands;
using Mesh2Sketch.Helper.Inv.Actions;
using System;

namespace Mesh2Sketch.Helper.Inv.Commands
{
    class CreatePointsCommand : Command
    {
        public CreatePointsCommand(PelsaVel.Autodesk.Apps.Inventor.InventorAddIn addIn) : base(addIn)
        {
        }

        public override void Start()
        {
            base.Start();
            // The cast assumes the hosting add-in is a StandardAddInServer; any other
            // InventorAddIn makes it throw InvalidCastException.
            var action = new ActionCreatePoints((StandardAddInServer)this.AddIn);
            StandardAddInServer._logger.Info("Action 'Create points' called");
            action.PickAndCreate();
            StandardAddInServer._logger.Info("'Create Points' ready.");
            Stop();
        }
    }
}
