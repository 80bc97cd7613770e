/*
 * View model for the dialog that gives each tolerance and each tapped size a colour. It holds both
 * kinds of records and the colour styles of the chosen library category, and reloads those styles
 * when the category changes. It watches the records so that any colour given to more than one
 * record is flagged again after every change. Ok and Cancel receive the dialog itself, set its
 * result and close it.
 */
using Inventor;
using PelsaVel.Autodesk.Apps.Inventor;
using PelsaVel.Framework.UI.WPF.Commands;
using PelsaVel.Framework.UI.WPF.Mvvm;
using Hole.Color.Inv.InventorDocuments;
using Hole.Color.Inv.ViewModels;
using Hole.Color.Inv.Views;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace Hole.Color.Inv.Configuration
{
    /// <summary>
    /// View model of the configurations dialog: the colour of each tolerance and of each tapped
    /// size, the colours taken from one category of the library.
    /// </summary>
    class ConfigurationViewModel : BindableBase
    {
        string _selectedCategory;
        IList<ColorStyle> _colorStyles;

        public ConfigurationViewModel(IList<string> categories, IList<ColorStyle> colorStyles, IList<ToleranceStyle> toleranceStyles, IList<TappedHoleStyle> tappedHoleStyles,
            string category, AssetLibrary library, InventorAddIn addIn)
        {
            Categories = categories;
            _colorStyles = colorStyles;
            ToleranceStyles = toleranceStyles;
            TappedHoleStyles = tappedHoleStyles;
            _selectedCategory = category;
            LibraryName = library.DisplayName;
            ToleranceConfigurations = new ObservableCollection<ToleranceConfigurationRecord>();
            TappedHoleConfigurations = new ObservableCollection<TappedHoleConfigurationRecord>();
            // The collections are watched while still empty, so every record added later gets the
            // ColorStyle handler.
            Watch(ToleranceConfigurations);
            Watch(TappedHoleConfigurations);
            // The view arrives as the command parameter, so the view model needs no reference to
            // its window.
            Ok = new DelegateCommand<ConfigurationView>(view => { view.DialogResult = true; view.Close(); });
            Cancel = new DelegateCommand<ConfigurationView>(view => { view.DialogResult = false; view.Close(); });
        }

        public string LibraryName { get; }
        public IList<string> Categories { get; }
        public IList<ToleranceStyle> ToleranceStyles { get; }
        public IList<TappedHoleStyle> TappedHoleStyles { get; }
        public ObservableCollection<ToleranceConfigurationRecord> ToleranceConfigurations { get; }
        public ObservableCollection<TappedHoleConfigurationRecord> TappedHoleConfigurations { get; }
        public ICommand Ok { get; private set; }
        public ICommand Cancel { get; private set; }

        public IList<ColorStyle> ColorStyles
        {
            get { return _colorStyles; }
            private set { SetProperty(ref _colorStyles, value); }
        }

        /// <summary>
        /// Another category offers its colours.
        /// </summary>
        public string SelectedCategory
        {
            get { return _selectedCategory; }
            set
            {
                // The styles are reloaded only when the category really changes; picking the same
                // category again keeps the current list.
                if (SetProperty(ref _selectedCategory, value))
                    ColorStyles = InventorDataManager.ReadInventorColorStyles(value);
            }
        }

        private void Watch<T>(ObservableCollection<T> records) where T : ConfigurationRecord
        {
            records.CollectionChanged += (s, a) =>
            {
                // Removals and resets carry no NewItems, but they still need the marks recomputed
                // below.
                if (a.NewItems != null)
                {
                    foreach (ConfigurationRecord record in a.NewItems)
                        record.PropertyChanged += (r, e) => { if (e.PropertyName == "ColorStyle") UpdateIsMultiple(); };
                }
                // Runs on every collection change, so removing one of two records that share a
                // colour clears the other's mark.
                UpdateIsMultiple();
            };
        }

        /// <summary>
        /// A colour given to more than one record no longer tells a hole's tolerance or size:
        /// those records are marked.
        /// </summary>
        private void UpdateIsMultiple()
        {
            // Tolerance and tapped records are compared together, so one colour may not serve one
            // of each. For example, with Red, Red and Blue, both Red records are marked and Blue
            // is not; a record without a ColorStyle is never marked.
            List<ConfigurationRecord> records = ToleranceConfigurations.Cast<ConfigurationRecord>().Concat(TappedHoleConfigurations).ToList();
            foreach (ConfigurationRecord record in records)
                record.IsMultiple = record.ColorStyle != null && records.Count(r => r.ColorStyleName == record.ColorStyleName) > 1;
        }
    }
}
