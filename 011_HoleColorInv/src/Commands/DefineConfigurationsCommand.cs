/*
 * Inventor command that starts, shows the configuration dialog through ActionDefineConfigurations,
 * and stops once that method returns.
 */
using Hole.Color.Inv.Actions;
using PelsaVel.Autodesk.Apps.Inventor;
using PelsaVel.Autodesk.Apps.Inventor.Commands;

namespace Hole.Color.Inv.Commands
{
    internal class DefineConfigurationsCommand : Command
    {
        public DefineConfigurationsCommand(InventorAddIn addIn) : base(addIn)
        {
        }

        public override void Start()
        {
            base.Start();
            StandardAddInServer._logger.Info("Creating dialog starts.");
            ActionDefineConfigurations configurationsDialog = new ActionDefineConfigurations(AddIn);
            StandardAddInServer._logger.Info("Action 'Define configurations' called");

            // The action creates its own manager and loads everything afresh on each command
            // start.
            configurationsDialog.ShowConfigurations();

            StandardAddInServer._logger.Info("Dialog closed.");
            Stop();
        }
    }
}
