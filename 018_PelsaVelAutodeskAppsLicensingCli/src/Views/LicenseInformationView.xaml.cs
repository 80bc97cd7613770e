/*
 * Window that shows an app's licence text and gives its Activate and Deactivate buttons to actions
 * the caller passes in. Each button handler closes the window first and then runs its action, so
 * the action runs after this window is gone.
 */
using System;
using System.Windows;

namespace PelsaVel.Autodesk.Apps.Licensing.Client.Views
{
    /// <summary>
    /// Shows the licence state of an app and hands Activate and Deactivate to the licence manager.
    /// </summary>
    public partial class LicenseInformationView : Window
    {
        private readonly Action _activate;
        private readonly Action _deactivate;

        public LicenseInformationView(string appDisplayName, string licenseText, Action activate, Action deactivate)
        {
            InitializeComponent();
            Title = appDisplayName;
            LicenseText.Text = licenseText;
            _activate = activate;
            _deactivate = deactivate;
            // Passing null for deactivate disables the Deactivate button, so a click on it cannot
            // reach the null _deactivate.
            DeactivateButton.IsEnabled = deactivate != null;
        }

        private void OnActivate(object sender, RoutedEventArgs e)
        {
            // Closing before the call means any dialog the action opens is not shown on top of
            // this window.
            Close();
            _activate();
        }

        private void OnDeactivate(object sender, RoutedEventArgs e)
        {
            Close();
            _deactivate();
        }
    }
}
