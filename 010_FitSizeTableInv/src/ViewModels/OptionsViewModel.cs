namespace FitSize.Table.Inv.ViewModels
{
    using System;
    using System.Collections.ObjectModel;
    using System.Windows.Input;
    using PelsaVel.Framework.UI.WPF.Commands;
    using PelsaVel.Framework.UI.WPF.Dialogs;
    using PelsaVel.Framework.UI.WPF.Mvvm;
    using FitSize.Table.Inv.Properties;
    using FitSize.Table.Inv.Views;

    /// <summary>
    /// OptionsViewModel
    /// </summary>
    public partial class OptionsViewModel : BindableBase
    {
        /// <summary>
        /// The current position option.
        /// </summary>
        public enum PositionTypeEnum
        {
            /// <summary>
            /// The left up.
            /// </summary>
            LeftUp,

            /// <summary>
            /// The Right up.
            /// </summary>
            RightUp,

            /// <summary>
            /// The left down.
            /// </summary>
            LeftDown,

            /// <summary>
            /// The Right down.
            /// </summary>
            RightDown
        }

        /// <summary>
        /// Sort order applied to a chosen sort column; stored separately for the first and second
        /// sort.
        /// </summary>
        public enum SortDirectionTypEnum
        {
            Ascending,
            Descending
        }

        /// <summary>
        /// The _columns 1.
        /// </summary>
        private ObservableCollection<string> _columns1;

        /// <summary>
        /// The _columns 2.
        /// </summary>
        private ObservableCollection<string> _columns2;

        /// <summary>
        /// The _columns.
        /// </summary>
        private ObservableCollection<string> _columns;

        /// <summary>
        /// The _sort 1.
        /// </summary>
        private string _sort1;

        /// <summary>
        /// The _sort 2.
        /// </summary>
        private string _sort2;

        /// <summary>
        /// The _selected index 1.
        /// </summary>
        private int _selectedIndex1;

        /// <summary>
        /// The _selected index 2.
        /// </summary>
        private int _selectedIndex2;

        /// <summary>
        /// The combo 2 enabled.
        /// </summary>
        private bool _combo2Enabled;


        /// <summary>
        /// The _sort direction 1.
        /// </summary>
        private SortDirectionTypEnum _sortDirection1;

        /// <summary>
        /// The _sort direction 2.
        /// </summary>
        private SortDirectionTypEnum _sortDirection2;

        /// <summary>
        /// The current position option.
        /// </summary>
        PositionTypeEnum _currentPositionOption;

        private readonly StandardAddInServer _addIn;

        /// <summary>
        /// Initializes a new instance of the <see cref="OptionsViewModel"/> class.
        /// </summary>
        public OptionsViewModel(StandardAddInServer addIn)
        {
            // Kept for the about dialog, which reads the version and icon from the add-in.
            _addIn = addIn;

            // The column list is built once from the add-in's titles, and Nothing is appended last
            // so either sort can be cleared.
            _columns = new ObservableCollection<string>(StandardAddInServer.GetColumnsTitles());
            _columns.Add(Resources.Nothing);
            // Each combo gets its own copy so a column can be removed from one list without
            // touching the other or the master list.
            _columns1 = new ObservableCollection<string>(_columns);
            _columns2 = new ObservableCollection<string>(_columns);

            // Sort1 must be set before Sort2: its setter removes the chosen column from the second
            // list and may reset the second sort to Nothing.
            Sort1 = Settings.Default.Sort1;
            Sort2 = Settings.Default.Sort2;

            // Position and both directions go straight to the fields, so no change notification is
            // raised while the dialog is still being built.
            _currentPositionOption = StandardAddInServer.GetStoredPositionValue();
            RefreshBySaveEvent = Settings.Default.RefreshBySaveEvent;
            KeepOldPosition = Settings.Default.KeepOldPosition;

            OffsetX = Settings.Default.OffsetX;
            OffsetY = Settings.Default.OffsetY;

            _sortDirection1 = StandardAddInServer.GetStoredDirection1Value();
            _sortDirection2 = StandardAddInServer.GetStoredDirection2Value();

            // Ok can run only while IsValid is true; IsValid is currently constant, so Ok is
            // always enabled.
            Ok = new DelegateCommand<OptionsView>(view => CheckDataAndClose(view)).ObservesCanExecute(o => IsValid);

            Cancel = new DelegateCommand<OptionsView>(view => Close(view));

            About = new DelegateCommand(() => ShowAbout());
        }

        /// <summary>
        /// The show about.
        /// </summary>
        private void ShowAbout()
        {
            AboutDialog.ShowDialog(
                StandardAddInServer.DisplayName,
                Resources.DescriptionOptions,
                _addIn.Version,
                _addIn.AppIcon,
                _addIn);
        }

        /// <summary>
        /// The refresh by save event.
        /// </summary>
        public bool RefreshBySaveEvent { get; set; }

        /// <summary>
        /// The keep old position.
        /// </summary>
        public bool KeepOldPosition { get; set; }

        /// <summary>
        /// The sort1.
        /// </summary>
        public string Sort1
        {
            // Setting Sort1 keeps the two combos exclusive: a column picked here is taken out of
            // the second list, and the one it replaces is put back.
            get => _sort1;
            set
            {
                // Reassigning the same value does nothing, so the lists are not edited twice.
                if (_sort1 != value)
                {
                    // The old column goes back at the index it was removed from, so the second
                    // list keeps its order; Nothing and the initial null are never inserted.
                    if (_sort1 != Resources.Nothing && _sort1 != null)
                        if (_selectedIndex2 >= 0)
                            _columns2.Insert(_selectedIndex2, _sort1);

                    // IndexOf gives -1 when the value is not in the second list, and then nothing
                    // is removed.
                    if (value != Resources.Nothing)
                    {
                        // The removal index is saved so that the next change can put this column
                        // back in the same place.
                        _selectedIndex2 = _columns2.IndexOf(value);
                        if (_selectedIndex2 >= 0)
                            _columns2.RemoveAt(_selectedIndex2);
                        _combo2Enabled = true;
                    }
                    else
                    {
                        // Clearing the first sort also clears the second and disables its combo,
                        // because a second sort is meaningless without a first.
                        _sort2 = Resources.Nothing;
                        _combo2Enabled = false;
                    }

                    // The field is assigned directly; the second sort and its combo are told
                    // of the change they may have had.
                    _sort1 = value;
                    OnPropertyChanged(nameof(Sort2));
                    OnPropertyChanged(nameof(Combo2Enabled));
                }
            }
        }

        /// <summary>
        /// The sort 2.
        /// </summary>
        public string Sort2
        {
            // Mirror of Sort1: a column chosen here is removed from the first list and the one it
            // replaces is put back.
            get => _sort2;
            set
            {
                if (_sort2 != value)
                {
                    // Same as Sort1: the replaced column returns to its saved index, and Nothing
                    // or null is never reinserted.
                    if (_sort2 != Resources.Nothing && _sort2 != null)
                        if (_selectedIndex1 >= 0)
                            _columns1.Insert(_selectedIndex1, _sort2);
                    // Nothing is the only value allowed in both lists, and it does not enable or
                    // disable the first combo.
                    if (value != Resources.Nothing)
                    {
                        _selectedIndex1 = _columns1.IndexOf(value);
                        if (_selectedIndex1 >= 0)
                            _columns1.RemoveAt(_selectedIndex1);
                    }

                    _sort2 = value;
                }
            }
        }

        /// <summary>
        /// The sort direction 1.
        /// </summary>
        public SortDirectionTypEnum SortDirection1
        {
            get => _sortDirection1;
            // SetProperty raises change notification only when the value actually changes.
            set => SetProperty(ref _sortDirection1, value);
        }

        /// <summary>
        /// The sort direction 2.
        /// </summary>
        public SortDirectionTypEnum SortDirection2
        {
            get => _sortDirection2;
            set => SetProperty(ref _sortDirection2, value);
        }

        /// <summary>
        /// The offset x.
        /// </summary>
        public double OffsetX { get; set; }

        /// <summary>
        /// The offset y.
        /// </summary>
        public double OffsetY { get; set; }

        /// <summary>
        /// The up down list.
        /// </summary>
        public ObservableCollection<string> UpDownList { get; set; }

        /// <summary>
        /// The combo 2 enabled.
        /// </summary>
        public bool Combo2Enabled => _combo2Enabled;

        /// <summary>
        /// The columns 1.
        /// </summary>
        public ObservableCollection<string> Columns1
        {
            // When the second sort is Nothing, this list is rebuilt from the full column set,
            // dropping earlier removals and any index kept in _selectedIndex1.
            get
            {
                if (Sort2 == Resources.Nothing)
                    _columns1 = new ObservableCollection<string>(_columns);
                return _columns1;
            }
        }

        /// <summary>
        /// The columns 2.
        /// </summary>
        public ObservableCollection<string> Columns2
        {
            // When the first sort is Nothing, this list is rebuilt from the full column set, so
            // the second combo can again offer every column.
            get
            {
                if (Sort1 == Resources.Nothing)
                    _columns2 = new ObservableCollection<string>(_columns);
                return _columns2;
            }
        }

        /// <summary>
        /// The current position option.
        /// </summary>
        public PositionTypeEnum CurrentPositionOption
        {
            get => _currentPositionOption;
            set => SetProperty(ref _currentPositionOption, value);
        }

        /// <summary>
        /// The ok.
        /// </summary>
        public ICommand Ok { get; private set; }

        /// <summary>
        /// The cancel.
        /// </summary>
        public ICommand Cancel { get; private set; }

        /// <summary>
        /// The about.
        /// </summary>
        public ICommand About { get; }

        /// <summary>
        /// The _is valid.
        /// </summary>
        public bool IsValid => true;

        /// <summary>
        /// The check data and close.
        /// </summary>
        private void CheckDataAndClose(OptionsView view)
        {
            // Setting DialogResult true tells the caller to read and keep the values; the view
            // model writes no settings itself.
            view.DialogResult = true;
            view.Close();
        }

        /// <summary>
        /// The close.
        /// </summary>
        private void Close(OptionsView view)
        {
            // DialogResult false means the caller should drop every edit made in the dialog.
            view.DialogResult = false;
            view.Close();
        }
    }
}
