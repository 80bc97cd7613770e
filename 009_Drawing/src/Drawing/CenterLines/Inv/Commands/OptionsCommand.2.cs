/*
 * Shows the options dialog modally, bound to a view model built from the add-in, and ends the
 * command once the dialog closes.
 */
using PelsaVel.Autodesk.Apps.Inventor;
using PelsaVel.Autodesk.Apps.Inventor.Commands;
using Drawing.CenterLines.Inv.ViewModels;
using Drawing.CenterLines.Inv.Views;

namespace Drawing.CenterLines.Inv.Commands {
    public class OptionsCommand : Command {
        public OptionsCommand(InventorAddIn addIn) : base(addIn) {
        }

        public override void Start() {
            base.Start();

            var vm = new OptionsViewModel((StandardAddInServer) AddIn);
            var frmOptions = new OptionsView(AddIn) {DataContext = vm};
            // ShowDialog blocks, so Stop runs only after the user closes the window.
            frmOptions.ShowDialog();

            Stop();
        }
    }
}
