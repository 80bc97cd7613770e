using PelsaVel.Autodesk.Apps.Inventor;
using PelsaVel.Framework.UI.WPF.Controls;
using PelsaVel.Framework.UI.WPF.Dialogs;
using System.Windows.Input;

namespace Set.Scale.Inv.Views
{
    /// <summary>
    /// Interaction logic for OptionsView.xaml
    /// </summary>
    public partial class OptionsView : BaseDialog
    {
        public OptionsView(InventorAddIn addIn)
        {
            InitializeComponent();
            // The footer's about link opens the about dialog of the add-in.
            this.CommandBindings.Add(new CommandBinding(PelsaVelFooter.AboutCommand, (s, a) => AboutDialog.ShowDialog(Set.Scale.Inv.Properties.Resources.Name, Set.Scale.Inv.Properties.Resources.DescriptionOptions, addIn.Version, addIn.AppIcon, addIn)));
        }
    }
}
