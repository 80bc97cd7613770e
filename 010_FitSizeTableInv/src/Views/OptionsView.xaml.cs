/*
 * Options dialog code-behind: after loading its XAML, the constructor binds the footer's About
 * command so that the about dialog opens with the display name, the options description, and the
 * version and icon of the add-in passed in.
 */
using PelsaVel.Autodesk.Apps.Inventor;
using PelsaVel.Framework.UI.WPF.Controls;
using PelsaVel.Framework.UI.WPF.Dialogs;
using System.Windows.Input;

namespace FitSize.Table.Inv.Views
{
    /// <summary>
    /// Interaction logic for OptionsView.xaml
    /// </summary>
    public partial class OptionsView : BaseDialog
    {
        public OptionsView(InventorAddIn addIn) 
        {
            InitializeComponent();
            this.CommandBindings.Add(new CommandBinding(PelsaVelFooter.AboutCommand, (s, a) => AboutDialog.ShowDialog(StandardAddInServer.DisplayName, FitSize.Table.Inv.Properties.Resources.DescriptionOptions, addIn.Version, addIn.AppIcon, addIn)));
        }
    }
}
