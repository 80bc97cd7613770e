/*
 * Command that shows the options dialog over a view model filled from stored settings. On OK it
 * writes the edited values back to the application settings and saves them. The view model holds
 * offsets in the active document's length unit, so they are converted to centimeters before
 * storing.
 */
using PelsaVel.Autodesk.Apps.Inventor.Commands;
using Mesh2Sketch.Helper.Inv.ViewModels;
using Mesh2Sketch.Helper.Inv.Views;

namespace Mesh2Sketch.Helper.Inv.Commands
{
    class OptionsCommand : Command
    {
        public OptionsCommand(PelsaVel.Autodesk.Apps.Inventor.InventorAddIn addIn) : base(addIn)
        {
        }

        public override void Start()
        {
            base.Start();
            StandardAddInServer._logger.Info("Creating dialog starts.");
            var viewModel = new OptionsViewModel((StandardAddInServer)this.AddIn);
            var view = new OptionsView(AddIn);
            view.DataContext = viewModel;

            view.ShowDialog();
            // DialogResult is nullable, so only an explicit true saves. The view model's Ok
            // handler sets that value, while any other way of closing leaves the stored settings
            // unchanged.
            if (view.DialogResult.HasValue && view.DialogResult.Value)
            {
                Inv.Properties.Settings.Default.OffsetHor = viewModel.getValueInCm(viewModel.OffsetHor);
                Inv.Properties.Settings.Default.OffsetVer = viewModel.getValueInCm(viewModel.OffsetVer);
                Inv.Properties.Settings.Default.CountHor = viewModel.CountHor;
                Inv.Properties.Settings.Default.CountVer = viewModel.CountVer;
                Inv.Properties.Settings.Default.HorizontalGrid = viewModel.HorizontalGrid;
                Inv.Properties.Settings.Default.VerticalGrid = viewModel.VerticalGrid;
                // The grid type is stored as its enum name, such as "Count" or "Offset".
                Inv.Properties.Settings.Default.ByCountOrOffset = viewModel.ByCountOrOffset.ToString();
                Inv.Properties.Settings.Default.Save();
                StandardAddInServer._logger.Info("setting saved");
            }
            StandardAddInServer._logger.Info("Dialog closed.");

            Stop();
        }

    }
}
