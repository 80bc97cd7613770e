using System.Windows;
using PelsaVel.Autodesk.Apps.Licensing.Client.ViewModels;

namespace PelsaVel.Autodesk.Apps.Licensing.Client.Views
{
    /// <summary>
    /// Collects the activation id and the customer data into the ActivationViewModel.
    /// DialogResult is true when the user pressed Activate.
    /// </summary>
    public partial class ActivationView : Window
    {
        public ActivationView(ActivationViewModel activationVm)
        {
            InitializeComponent();
            DataContext = activationVm;
        }

        private void OnActivate(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
