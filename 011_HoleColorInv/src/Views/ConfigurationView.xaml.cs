/*
 * Code-behind for the configuration window. Besides loading the XAML, it only wires the footer's
 * About command to the add-in's about dialog, passing the name, tolerance description, version and
 * icon taken from the add-in.
 */
using PelsaVel.Autodesk.Apps.Inventor;
using System.Windows;
using PelsaVel.Framework.UI.WPF.Controls;
using Hole.Color.Inv.ViewModels;
using PelsaVel.Framework.UI.WPF.Dialogs;
using Hole.Color.Inv;

namespace Hole.Color.Inv.Views
{
    /// <summary>
    /// Interaktionslogik für ConfigurationView.xaml
    /// </summary>
    public partial class ConfigurationView
    {
        public ConfigurationView(InventorAddIn addIn)
        {
            InitializeComponent();
            
            CommandBindings.Add(new System.Windows.Input.CommandBinding(PelsaVelFooter.AboutCommand,
                    (s, a) => AboutDialog.ShowDialog(Properties.Resources.Name,
                        Properties.Resources.DescriptionAssignTolerance, addIn.Version, addIn.AppIcon, addIn)));
        }
    }
}
