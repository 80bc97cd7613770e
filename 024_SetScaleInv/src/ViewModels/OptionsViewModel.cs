/*
 * Holds the options dialog's values. The constructor copies each user setting into a plain
 * property of its own, and the view binds to these properties. Ok and Cancel close the view they
 * get as parameter with DialogResult true or false. The setters are auto-properties that raise no
 * change notification, so a value set from code does not refresh the view, and nothing here writes
 * to Settings.
 */
using System.Windows.Input;
using PelsaVel.Framework.UI.WPF.Commands;
using PelsaVel.Framework.UI.WPF.Mvvm;
using Set.Scale.Inv.Properties;
using Set.Scale.Inv.Views;

namespace Set.Scale.Inv.ViewModels
{
    /// <summary>
    /// The options as the dialog edits them: taken from the settings; OptionsCommand writes them
    /// back when the dialog is confirmed.
    /// </summary>
    public class OptionsViewModel : BindableBase
    {
        // the add-in whose options these are
        private readonly StandardAddInServer _addIn;

        public OptionsViewModel(StandardAddInServer addIn)
        {
            _addIn = addIn;

            // Several setting names differ from the property names here, so a search by one name
            // misses the other: SpaceBehindDelimeterForScale, SpaceBevorDelimiterForScale,
            // SpaceBevorDelimiterForUnit, DelimiterForAdditionalScales and
            // WriteOnlyMainScalePerSheet.
            PreDefinedPlaceholderScale = Settings.Default.PreDefinedPlaceholderIPropertyNameScale;
            PreDefinedPlaceholderUnit = Settings.Default.PreDefinedPlaceholderIPropertyNameUnit;
            SpaceBehindDelimiterForScale = Settings.Default.SpaceBehindDelimeterForScale;
            SpaceBeforeDelimiterForScale = Settings.Default.SpaceBevorDelimiterForScale;
            SpaceBehindDelimiterForUnit = Settings.Default.SpaceBehindDelimiterForUnit;
            SpaceBeforeDelimiterForUnit = Settings.Default.SpaceBevorDelimiterForUnit;
            DelimiterForAdditionalScale = Settings.Default.DelimiterForAdditionalScales;
            DelimiterForAdditionalUnits = Settings.Default.DelimiterForAdditionalUnits;
            WriteOnlyMainScale = Settings.Default.WriteOnlyMainScalePerSheet;

            // The command parameter is the view itself, so the bound buttons have to pass their
            // OptionsView as CommandParameter; a null parameter throws in Close at
            // view.DialogResult.
            Ok = new DelegateCommand<OptionsView>(view => Close(view, true));
            Cancel = new DelegateCommand<OptionsView>(view => Close(view, false));
        }

        public string PreDefinedPlaceholderScale { get; set; }

        public string PreDefinedPlaceholderUnit { get; set; }

        public bool SpaceBehindDelimiterForScale { get; set; }

        public bool SpaceBeforeDelimiterForScale { get; set; }

        public bool SpaceBehindDelimiterForUnit { get; set; }

        public bool SpaceBeforeDelimiterForUnit { get; set; }

        public string DelimiterForAdditionalScale { get; set; }

        public string DelimiterForAdditionalUnits { get; set; }

        /// <summary>
        /// Mirrors WriteOnlyMainScalePerSheet, which makes ZALTEROSetScaleAction take only the
        /// first view of each sheet.
        /// </summary>
        public bool WriteOnlyMainScale { get; set; }

        public ICommand Ok { get; }

        public ICommand Cancel { get; }

        /// <summary>
        /// DialogResult true tells OptionsCommand to keep the values.
        /// </summary>
        private void Close(OptionsView view, bool result)
        {
            // The caller reads this value after the view closes, to decide whether to keep the
            // edits.
            view.DialogResult = result;
            view.Close();
        }
    }
}
