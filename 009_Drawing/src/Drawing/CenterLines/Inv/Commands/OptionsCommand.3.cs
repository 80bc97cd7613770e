/*
 * Shows the options dialog bound to a view model built from the add-in, then ends the command.
 */
using PelsaVel.Autodesk.Apps.Inventor;
using PelsaVel.Autodesk.Apps.Inventor.Commands;
using Drawing.CenterLines.Inv.ViewModels;
using Drawing.CenterLines.Inv.Views;

namespace Drawing.CenterLines.Inv.Commands
{
    public class OptionsCommand : Command
    {
        public OptionsCommand(InventorAddIn addIn)
            : base(addIn)
        {
        }

        public override void Start()
        {
            base.Start();
            OptionsViewModel viewModel = new OptionsViewModel((StandardAddInServer)AddIn);
            OptionsView view = new OptionsView(AddIn)
            {
                DataContext = viewModel
            };
            // ShowDialog blocks until the user closes the window, so Stop runs only after the
            // options dialog is dismissed.
            view.ShowDialog();
            Stop();
        }
    }
}
