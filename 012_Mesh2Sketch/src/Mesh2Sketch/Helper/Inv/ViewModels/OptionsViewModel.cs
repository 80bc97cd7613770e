/*
 * View model for the options dialog: it loads grid settings from the stored application settings,
 * exposes them for binding, and closes the view with a true or false DialogResult through its Ok
 * and Cancel commands. Offsets are stored in centimeters but shown in the active document's length
 * unit, which is captured once at construction. getValueInUserUnit converts them on load, and the
 * caller uses getValueInCm to convert back before saving. Ok is tied to IsValid, which requires at
 * least one grid direction.
 */
using PelsaVel.Autodesk.Apps.Inventor;
using PelsaVel.Framework.UI.WPF.Commands;
using PelsaVel.Framework.UI.WPF.Dialogs;
using PelsaVel.Framework.UI.WPF.Mvvm;
using Mesh2Sketch.Helper.Inv.Views;
using System.Windows;

namespace Mesh2Sketch.Helper.Inv.ViewModels
{

    public partial class OptionsViewModel : BindableBase
    {
        public enum GridTypeEnum { Count, Offset }

        public OptionsViewModel(StandardAddInServer addIn)
        {
            _addIn = addIn;
            
            // Needs an active document, or this throws NullReferenceException; the unit stays
            // fixed for the dialog's lifetime.
            _eunit = addIn.InventorApplication.ActiveDocument.UnitsOfMeasure.LengthUnits;

            ByCountOrOffset = StandardAddInServer.GetStoredGridType();
            HorizontalGrid = Properties.Settings.Default.HorizontalGrid;
            VerticalGrid = Properties.Settings.Default.VerticalGrid;
            CountHor = Properties.Settings.Default.CountHor;
            CountVer = Properties.Settings.Default.CountVer;
            OffsetHor = getValueInUserUnit(Properties.Settings.Default.OffsetHor);
            OffsetVer = getValueInUserUnit(Properties.Settings.Default.OffsetVer);

            // ObservesCanExecute re-queries Ok when IsValid changes. Only the two grid setters
            // raise that change, so count and offset edits never affect Ok.
            Ok = new DelegateCommand<OptionsView>((view) => CheckDataAndClose(view)).
                ObservesCanExecute(o => IsValid);
            Cancel = new DelegateCommand<OptionsView>((view) => Close(view));
            About = new DelegateCommand(() => ShowAbout());
        }

        private OptionsViewModel.GridTypeEnum _currentCutType;
        public OptionsViewModel.GridTypeEnum ByCountOrOffset
        {
            get { return _currentCutType; }
            set { SetProperty(ref _currentCutType, value); }
        }

        private bool _horizontalGrid;
        public bool HorizontalGrid
        {
            get { return _horizontalGrid; }
            // IsValid depends on both grid flags, so its change is raised here as well.
            set { SetProperty(ref _horizontalGrid, value); OnPropertyChanged("IsValid"); }
        }

        private bool _verticalGrid;
        public bool VerticalGrid
        {
            get { return _verticalGrid; }
            set { SetProperty(ref _verticalGrid, value); OnPropertyChanged("IsValid"); }
        }

        /// <summary>
        /// Plain auto-properties without change notification, so values set from code after binding
        /// do not refresh the view.
        /// </summary>
        public int CountHor { get; set; }
        public int CountVer { get; set; }
        public double OffsetHor { get; set; }
        public double OffsetVer { get; set; }

        private Inventor.UnitsTypeEnum _eunit;
        public string Unit
        {
            get
            {
                switch (_eunit)
                {
                    case Inventor.UnitsTypeEnum.kCentimeterLengthUnits:
                        return "cm";
                    case Inventor.UnitsTypeEnum.kFootLengthUnits:
                        return "ft";
                    case Inventor.UnitsTypeEnum.kInchLengthUnits:
                        return "in";
                    case Inventor.UnitsTypeEnum.kMicronLengthUnits:
                        return "μm";
                    case Inventor.UnitsTypeEnum.kMillimeterLengthUnits:
                        return "mm";
                    case Inventor.UnitsTypeEnum.kMeterLengthUnits:
                        return "m";
                    default:
                        // Any other unit type yields an empty label.
                        return "";
                }
            }
        }


        public System.Windows.Input.ICommand Ok { get; private set; }

        public System.Windows.Input.ICommand Cancel { get; private set; }

        public System.Windows.Input.ICommand About { get; }

        public bool IsValid
        {
            // False only when both directions are off; for example, horizontal false and vertical
            // false disables Ok.
            get { return _verticalGrid || _horizontalGrid; }
        }

        private void CheckDataAndClose(OptionsView view)
        {
            // OptionsCommand reads this true result after ShowDialog returns and only then saves.
            view.DialogResult = true;
            view.Close();
        }

        private void Close(OptionsView view)
        {
            view.DialogResult = false;
            view.Close();
        }

        private void ShowAbout()
        {
            AboutDialog.ShowDialog(Properties.Resources.Name, Properties.Resources.DescriptionOptions, _addIn.Version, _addIn.AppIcon, _addIn, null);

        }

        public double getValueInCm(double userUnitValue)
        {
            // For example, 25 with millimeter units gives 2.5 cm.
            return _addIn.InventorApplication.ActiveDocument.UnitsOfMeasure.ConvertUnits(userUnitValue, _eunit, Inventor.UnitsTypeEnum.kCentimeterLengthUnits);
        }
        public double getValueInUserUnit (double cmValue)
        {
            return _addIn.InventorApplication.ActiveDocument.UnitsOfMeasure.ConvertUnits(cmValue, Inventor.UnitsTypeEnum.kCentimeterLengthUnits, _eunit);
        }
    }
}
