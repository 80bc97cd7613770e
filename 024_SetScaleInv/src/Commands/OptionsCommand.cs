/*
 * Shows a modal options dialog bound to a new view model and, only when the user confirms, copies
 * its nine values into the application settings and saves them. Start calls base.Start first and
 * calls Stop after the dialog closes, whether it was confirmed or cancelled.
 */
using PelsaVel.Autodesk.Apps.Inventor;
using PelsaVel.Autodesk.Apps.Inventor.Commands;
using Set.Scale.Inv.ViewModels;
using Set.Scale.Inv.Views;

namespace Set.Scale.Inv.Commands
{
    /// <summary>
    /// Defines the <see cref="OptionsCommand" />.
    /// </summary>
    internal class OptionsCommand :  Command
    {
        public OptionsCommand(InventorAddIn addIn) : base(addIn)
        {
        }

        /// <summary>
        /// The Start.
        /// </summary>
        public override void Start()
        {
            base.Start();

            StandardAddInServer._logger.Info("Creating dialog starts.");
            // Casting through object lets this compile whatever the declared type of AddIn; at run
            // time it throws if AddIn is not a StandardAddInServer.
            OptionsViewModel vM = new OptionsViewModel((StandardAddInServer)(object)AddIn);
            OptionsView dlg = new OptionsView(AddIn)
            {
                DataContext = vM
            };

            dlg.ShowDialog();
            // DialogResult is a nullable bool, so a cancelled or closed dialog (false or null)
            // leaves every stored setting unchanged.
            if (dlg.DialogResult.HasValue && dlg.DialogResult.Value)
            {
                Properties.Settings.Default.PreDefinedPlaceholderIPropertyNameScale = vM.PreDefinedPlaceholderScale;
                Properties.Settings.Default.PreDefinedPlaceholderIPropertyNameUnit = vM.PreDefinedPlaceholderUnit;
                Properties.Settings.Default.SpaceBehindDelimeterForScale = vM.SpaceBehindDelimiterForScale;
                Properties.Settings.Default.SpaceBevorDelimiterForScale = vM.SpaceBeforeDelimiterForScale;
                Properties.Settings.Default.SpaceBehindDelimiterForUnit = vM.SpaceBehindDelimiterForUnit;
                Properties.Settings.Default.SpaceBevorDelimiterForUnit = vM.SpaceBeforeDelimiterForUnit;
                Properties.Settings.Default.DelimiterForAdditionalScales = vM.DelimiterForAdditionalScale;
                Properties.Settings.Default.DelimiterForAdditionalUnits = vM.DelimiterForAdditionalUnits;
                Properties.Settings.Default.WriteOnlyMainScalePerSheet = vM.WriteOnlyMainScale;

                // Without Save the assignments above would last only for the current session.
                Properties.Settings.Default.Save();
            }
            Stop();

        }
    }
}
