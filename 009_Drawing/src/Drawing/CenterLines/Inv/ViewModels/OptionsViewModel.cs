/*
 * Backs the options dialog. It copies the three add-in settings into its own properties when
 * constructed and lets the dialog edit those copies. The copies are written back to the add-in
 * settings only when Ok runs. Cancel closes the dialog with a false result and leaves the settings
 * untouched. About shows the about dialog with the add-in's name, version and icon.
 */
using System.Windows.Input;
using PelsaVel.Framework.UI.WPF.Mvvm;
using PelsaVel.Framework.UI.WPF.Dialogs;
using PelsaVel.Framework.UI.WPF.Commands;

using Drawing.CenterLines.Inv.Properties;
using Drawing.CenterLines.Inv.Views;

namespace Drawing.CenterLines.Inv.ViewModels
{
    public partial class OptionsViewModel : BindableBase
    {
        private readonly StandardAddInServer _addIn;

        public OptionsViewModel(StandardAddInServer addIn)
        {
            _addIn = addIn;

            // init
            CenterLinesInAllSheets = _addIn.ApplSettings.CenterLinesInAllSheets;
            CenterLinesWhenSaving = _addIn.ApplSettings.CenterLinesWhenSaving;
            OverwriteExistingSettings = _addIn.ApplSettings.OverwriteExistingSettings;

            // Ok and Cancel take the dialog itself as their command parameter, so they can set its
            // DialogResult and close it.
            Ok = new DelegateCommand<OptionsView>(view => SaveDataAndClose(view));
            Cancel = new DelegateCommand<OptionsView>(view => Close(view));
            About = new DelegateCommand(() => ShowAbout());
        }

        private void Close(OptionsView view)
        {
            view.DialogResult = false;
            view.Close();
        }

        private void SaveDataAndClose(OptionsView view)
        {
            _addIn.ApplSettings.CenterLinesInAllSheets = CenterLinesInAllSheets;
            _addIn.ApplSettings.CenterLinesWhenSaving = CenterLinesWhenSaving;
            _addIn.ApplSettings.OverwriteExistingSettings = OverwriteExistingSettings;

            view.DialogResult = true;
            view.Close();
        }

        private void ShowAbout()
        {
            AboutDialog.ShowDialog(Resources.Name, 
                               Resources.DescriptionOptions, 
                               _addIn.Version, 
                               _addIn.AppIcon, 
                               _addIn);
        }

        /// <summary>
        /// These are working copies; edits reach ApplSettings only through SaveDataAndClose.
        /// </summary>
        public bool CenterLinesInAllSheets { get; set; }
        public bool CenterLinesWhenSaving { get; set; }
        public bool OverwriteExistingSettings { get; set; }

        public ICommand Ok { get; private set; }
        public ICommand Cancel { get; private set; }
        public ICommand About { get; }        
    }
}
