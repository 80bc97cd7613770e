/*
 * Code-behind for the alternative library dialog. After loading its XAML it binds the footer's
 * About command to an about dialog that shows the add-in's name, tolerance description, version
 * and icon.
 */
using PelsaVel.Autodesk.Apps.Inventor;
using System.Windows;
using PelsaVel.Framework.UI.WPF.Controls;
using Hole.Color.Inv.ViewModels;
using PelsaVel.Framework.UI.WPF.Dialogs;
using Hole.Color.Inv;

namespace Hole.Color.Inv.Views
{
    public partial class AlternativLibraryView
    {
        public AlternativLibraryView(InventorAddIn addIn)
        {
            InitializeComponent();

            CommandBindings.Add(new System.Windows.Input.CommandBinding(PelsaVelFooter.AboutCommand,
                    (s, a) => AboutDialog.ShowDialog(Properties.Resources.Name,
                        Properties.Resources.DescriptionAssignTolerance, addIn.Version, addIn.AppIcon, addIn)));
        }
    }
}
