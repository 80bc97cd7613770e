/*
 * Code-behind for the options dialog: after loading its markup, it binds the footer's About
 * command to an about dialog that shows the add-in's name, options description, version and icon.
 */
using System.Windows.Input;

using Drawing.CenterLines.Inv.Properties;
using PelsaVel.Framework.UI.WPF.Dialogs;
using PelsaVel.Framework.UI.WPF.Commands;
using PelsaVel.Framework.UI.WPF.Controls;

namespace Drawing.CenterLines.Inv.Views
{
    /// <summary>
    /// Interaction logic for OptionsView.xaml
    /// </summary>
    public partial class OptionsView : BaseDialog
    {
        /// <summary>
        /// The about dialog gets the add-in itself as its last argument, the same way the view
        /// model's About command calls it.
        /// </summary>
        public OptionsView(PelsaVel.Autodesk.Apps.Inventor.InventorAddIn addIn)
        {
            InitializeComponent();

            // handle about dialog
            CommandBindings.Add(new CommandBinding(PelsaVelFooter.AboutCommand,
                (s, a) => AboutDialog.ShowDialog(Properties.Resources.Name,
                                                 Properties.Resources.DescriptionOptions,
                                                 addIn.Version,
                                                 addIn.AppIcon,
                                                 addIn)));
        }
    }
}
