/*
 * Inventor command that starts, runs the tolerance-assignment dialog action, and stops when that
 * action returns.
 */
using Hole.Color.Inv.Actions;
using PelsaVel.Autodesk.Apps.Inventor;
using PelsaVel.Autodesk.Apps.Inventor.Commands;
using System;

namespace Hole.Color.Inv.Commands
{
    internal class AssignToleranceCommand : Command
    {
        public AssignToleranceCommand(InventorAddIn addIn) : base(addIn)
        {
        }

        public override void Start()
        {
            base.Start();
            StandardAddInServer._logger.Info("Creating dialog starts.");
            ActionAssignTolerances assignTolerancesDialog = new ActionAssignTolerances(AddIn);
            StandardAddInServer._logger.Info("Action 'Add tolerances' called");

            // Stop is reached only after ShowTolerancesDialog returns. An exception thrown from it
            // skips Stop.
            assignTolerancesDialog.ShowTolerancesDialog();

            StandardAddInServer._logger.Info("Dialog closed.");
            Stop();
        }
    }
}
