/*
 * Dialog that fills the title, app name, headline and remaining-days line from
 * TrialInfoViewResources and the constructor's arguments. Its Activate button sets DialogResult.
 */
using System.Windows;
using PelsaVel.Autodesk.Apps.Licensing.Client.Resources;

namespace PelsaVel.Autodesk.Apps.Licensing.Client.Views
{
    /// <summary>
    /// Tells the remaining evaluation days. DialogResult is true when the user chose to activate.
    /// </summary>
    public partial class TrialInfoView : Window
    {
        public TrialInfoView(string appDisplayName, int remainingEvaluationDays)
        {
            InitializeComponent();
            Title = TrialInfoViewResources.Title;
            AppName.Text = appDisplayName;
            Headline.Text = TrialInfoViewResources.Headline;
            // The count and a unit word fill the format's two arguments. Day is used only for
            // exactly 1: 1 gives Day, while 0 or 14 give Days.
            TrialLicenseEnds.Text = string.Format(TrialInfoViewResources.TrialLicenseEnds, remainingEvaluationDays,
                remainingEvaluationDays == 1 ? TrialInfoViewResources.Day : TrialInfoViewResources.Days);
        }

        private void OnActivate(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a window opened with ShowDialog, and that call then
            // returns true.
            DialogResult = true;
        }
    }
}
