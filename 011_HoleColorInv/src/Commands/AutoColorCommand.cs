/*
 * Inventor command that starts, runs the automatic hole coloring action, and stops when
 * ChangeColors returns.
 */
using Hole.Color.Inv.Actions;
using PelsaVel.Autodesk.Apps.Inventor;
using PelsaVel.Autodesk.Apps.Inventor.Commands;
using System;

namespace Hole.Color.Inv.Commands
{
    internal class AutoColorCommand : Command
    {
        public AutoColorCommand(InventorAddIn addIn) : base(addIn)
        {
        }

        public override void Start()
        {
            base.Start();
            StandardAddInServer._logger.Info("Creating dialog starts.");
            ActionAutoColor colorkDialog = new ActionAutoColor(AddIn);
            StandardAddInServer._logger.Info("Action 'Auto Color' called");

            // Stop follows only a normal return. An exception from ChangeColors skips it.
            colorkDialog.ChangeColors();

            StandardAddInServer._logger.Info("Dialog closed.");
            Stop();
        }
    }
}
