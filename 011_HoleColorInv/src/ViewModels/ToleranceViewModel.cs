/*
 * Holds the tolerance dialog's choices: the tolerance and tapped hole records with their current
 * selections, the selected kind of limits-and-fits display and the overwrite flag. The constructor
 * sets the kinds and picks the starting one, and creates both record collections empty.
 * SelectedToleranceLimitFitsTypeAsEnum turns the selected kind's position in the list into
 * Inventor's tolerance type. Closing reaches listeners through DialogClosed once OnDialogClosed is
 * called.
 */
using Inventor;
using PelsaVel.Autodesk.Apps.Inventor;
using PelsaVel.Framework.UI.WPF.Commands;
using PelsaVel.Framework.UI.WPF.Mvvm;
using Hole.Color.Inv.Views;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace Hole.Color.Inv.ViewModels
{
    /// <summary>
    /// View model of the modeless tolerance dialog: the record whose fit and colour the picked
    /// holes get, the kind of fit, and whether a hole's existing tolerance is overwritten.
    /// </summary>
    class ToleranceViewModel : BindableBase
    {
        ToleranceConfigurationRecord _selectedToleranceConfiguration;
        TappedHoleConfigurationRecord _selectedTappedHoleConfiguration;
        string _selectedToleranceLimitFitsType;
        bool _overwriteExistingHoleTolerance;

        /// <summary>
        /// toleranceLimitFitsTypes must hold at least one kind, since the fallback takes its first
        /// entry.
        /// </summary>
        public ToleranceViewModel(IList<string> categories, IList<ColorStyle> colorStyles, IList<ToleranceStyle> toleranceStyles, IList<TappedHoleStyle> tappedHoleStyles,
            IList<string> toleranceLimitFitsTypes, string category, string toleranceLimitFitsType, bool overwriteExistingHoleTolerance, AssetLibrary library, InventorAddIn addIn)
        {
            ToleranceLimitFitsTypes = toleranceLimitFitsTypes;
            // No kind saved yet (or one of another language): the first kind.
            _selectedToleranceLimitFitsType = toleranceLimitFitsTypes.Contains(toleranceLimitFitsType) ? toleranceLimitFitsType : toleranceLimitFitsTypes[0];
            _overwriteExistingHoleTolerance = overwriteExistingHoleTolerance;
            ToleranceConfigurations = new ObservableCollection<ToleranceConfigurationRecord>();
            TappedHoleConfigurations = new ObservableCollection<TappedHoleConfigurationRecord>();
            // The command parameter must be the ToleranceView; Cancel closes that window.
            Cancel = new DelegateCommand<ToleranceView>(view => view.Close());
        }

        /// <summary>
        /// Raised when the dialog is closed, whichever way.
        /// </summary>
        public event EventHandler DialogClosed;

        public ObservableCollection<ToleranceConfigurationRecord> ToleranceConfigurations { get; }
        public ObservableCollection<TappedHoleConfigurationRecord> TappedHoleConfigurations { get; }
        public IList<string> ToleranceLimitFitsTypes { get; }
        public ICommand Cancel { get; private set; }

        public ToleranceConfigurationRecord SelectedToleranceConfiguration
        {
            get { return _selectedToleranceConfiguration; }
            set { SetProperty(ref _selectedToleranceConfiguration, value); }
        }

        public TappedHoleConfigurationRecord SelectedTappedHoleConfiguration
        {
            get { return _selectedTappedHoleConfiguration; }
            set { SetProperty(ref _selectedTappedHoleConfiguration, value); }
        }

        public string SelectedToleranceLimitFitsType
        {
            get { return _selectedToleranceLimitFitsType; }
            set { SetProperty(ref _selectedToleranceLimitFitsType, value); }
        }

        /// <summary>
        /// The kinds are offered in the order of InventorDataManager.ReadInventorToleranceLimitFitsTypes.
        /// </summary>
        public ToleranceTypeEnum SelectedToleranceLimitFitsTypeAsEnum
        {
            get
            {
                ToleranceTypeEnum[] types = { ToleranceTypeEnum.kLimitsFitsStackedTolerance, ToleranceTypeEnum.kLimitsFitsLinearTolerance,
                    ToleranceTypeEnum.kLimitsFitsShowSizeTolerance, ToleranceTypeEnum.kLimitsFitsShowTolerance };
                // The kind's position in ToleranceLimitFitsTypes picks the enum value, so the list
                // and this array must keep the same order. For example, with the second kind
                // selected, IndexOf gives 1 and the result is kLimitsFitsLinearTolerance. The
                // selection must be one of the listed kinds, and only the first four positions
                // have a value.
                return types[ToleranceLimitFitsTypes.IndexOf(SelectedToleranceLimitFitsType)];
            }
        }

        public bool OverwriteExistingHoleTolerance
        {
            get { return _overwriteExistingHoleTolerance; }
            set { SetProperty(ref _overwriteExistingHoleTolerance, value); }
        }

        internal void OnDialogClosed()
        {
            // With no subscriber, the null-conditional call raises nothing.
            DialogClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}
