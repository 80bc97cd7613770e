/*
 * Code-behind for the tolerance window. It wires the footer's About command to the add-in's about
 * dialog. When the window closes by any route, it casts its DataContext to ToleranceViewModel and
 * calls OnDialogClosed, so the DataContext must be that view model.
 */
using PelsaVel.Autodesk.Apps.Inventor;
using Hole.Color.Inv.ViewModels;
using PelsaVel.Framework.UI.WPF.Dialogs;
using Hole.Color.Inv;

namespace Hole.Color.Inv.Views
{
    public partial class ToleranceView
    {
        public ToleranceView(InventorAddIn addIn)
        {
            InitializeComponent();

            CommandBindings.Add(new System.Windows.Input.CommandBinding(PelsaVel.Framework.UI.WPF.Controls.PelsaVelFooter.AboutCommand,
                    (s, a) => AboutDialog.ShowDialog(Properties.Resources.Name,
                        Properties.Resources.DescriptionAssignTolerance, addIn.Version, addIn.AppIcon, addIn)));
        }

        /// <summary>
        /// Closing the dialog, whichever way, ends the picking.
        /// </summary>
        private void OnClosed(object sender, System.EventArgs e)
        {
            ((ToleranceViewModel)DataContext).OnDialogClosed();
        }
    }
}
