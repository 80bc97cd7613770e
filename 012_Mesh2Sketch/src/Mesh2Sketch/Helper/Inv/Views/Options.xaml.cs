/*
 * Code-behind for the options dialog window: it builds the XAML components and binds the footer's
 * About command to show the about dialog with the add-in's name, version and icon.
 */
using PelsaVel.Framework.UI.WPF.Dialogs;
using System.Windows;
using System.Windows.Input;

namespace Mesh2Sketch.Helper.Inv.Views
{
    public partial class OptionsView : BaseDialog
    {
        public OptionsView(PelsaVel.Autodesk.Apps.Inventor.InventorAddIn addIn)
        {
            InitializeComponent();

            // Opens the same about dialog as the view model's About command.
            this.CommandBindings.Add(new CommandBinding(PelsaVel.Framework.UI.WPF.Controls.PelsaVelFooter.AboutCommand,
                (s, a) => AboutDialog.ShowDialog(Properties.Resources.Name, Properties.Resources.DescriptionOptions, addIn.Version, addIn.AppIcon, addIn, null)));
        }
    }
}
