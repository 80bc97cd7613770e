/*
 * Shows the configuration dialog. It loads the shared data through the base class, builds a view
 * model seeded with the valid saved records, and shows the dialog modally. After OK it writes the
 * edited records back to the XML file. When loading fails, no dialog appears.
 */
using PelsaVel.Autodesk.Apps.Inventor;
using Hole.Color.Inv.Configuration;
using Hole.Color.Inv.InventorDocuments;
using Hole.Color.Inv.Properties;
using Hole.Color.Inv.ViewModels;
using Hole.Color.Inv.Views;
using System.Collections.Generic;

namespace Hole.Color.Inv.Actions
{
    internal class ActionDefineConfigurations : ActionColor
    {
        /// <summary>
        /// Built by CreateConfigurationViewModel and read again after the dialog closes to collect
        /// the edited records.
        /// </summary>
        private ConfigurationViewModel _configurationViewModel;     

        public ActionDefineConfigurations(InventorAddIn addIn) : base(addIn)
        {
        }

        internal void ShowConfigurations()
        {
            StandardAddInServer._logger.Info($"creating dialog");
            // A failed load ends the command silently, and nothing is shown or saved.
            if (!Load())
                return;

            StandardAddInServer._logger.Info($"configurations loaded done");

            CreateConfigurationViewModel();

            StandardAddInServer._logger.Info($"configurations view model created");

            ConfigurationView dialog = new ConfigurationView(_addIn);
            dialog.DataContext = _configurationViewModel;

            StandardAddInServer._logger.Info($"preparing dialog done");
            dialog.ShowDialog();

            // DialogResult is nullable. Only an explicit true saves, so cancelling or closing the
            // window leaves the XML file unchanged.
            if (dialog.DialogResult.HasValue && dialog.DialogResult.Value)
            {
                IEnumerable<ToleranceConfigurationRecord> toleranceConfigurations = _configurationViewModel.ToleranceConfigurations;
                IEnumerable<TappedHoleConfigurationRecord> tappedHoleConfigurations = _configurationViewModel.TappedHoleConfigurations;

                // Saves the category chosen in the dialog along with the library that was loaded,
                // not necessarily the category that was loaded, and keeps the saved kind of fit.
                _configurationsManager.SaveXMLFile(toleranceConfigurations, tappedHoleConfigurations, _configurationViewModel.SelectedCategory, _configurationsManager.LoadXMLToleranceLimitFitsType(), _library);
            }
        }
        protected bool Load()
        {
            return LoadConfigurations();
        }

        private void CreateConfigurationViewModel()
        {
            StandardAddInServer._logger.Info($"create configurationViewModel");

            // Records are added after construction, so the view model starts with empty lists.
            _configurationViewModel = new ConfigurationViewModel(_categories, _colorStyles, _toleranceStyles, _tappedHoleStyles, _category, _library, _addIn);
            if (_configurations != null)
            {
                foreach (ConfigurationRecord record in _configurations)
                {
                    // Every record that is not a ToleranceConfigurationRecord is cast to
                    // TappedHoleConfigurationRecord, so any other record type throws
                    // InvalidCastException. Records failing IsValid are left out and are not
                    // written back on save.
                    if (record is ToleranceConfigurationRecord)
                    {
                        if (((ToleranceConfigurationRecord)record).IsValid)
                            _configurationViewModel.ToleranceConfigurations.Add((ToleranceConfigurationRecord)record);                       
                    }
                    else
                    {
                        if (((TappedHoleConfigurationRecord)record).IsValid)
                            _configurationViewModel.TappedHoleConfigurations.Add((TappedHoleConfigurationRecord)record);
                    }
                }
            }

            StandardAddInServer._logger.Info($"create configurationViewModel done");
        }

       
    }
}
