/*
 * Backs a dialog for picking one library from a given list, with the first entry selected at
 * start; the list must not be empty, because First() throws otherwise.
 */
using PelsaVel.Framework.UI.WPF.Commands;
using PelsaVel.Framework.UI.WPF.Mvvm;
using Hole.Color.Inv.Views;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace Hole.Color.Inv.ViewModels
{
    class AlternativLibraryViewModel : BindableBase
    {
        Library _selectedLibrary;

        public AlternativLibraryViewModel(IEnumerable<Library> libraries)
        {
            Libraries = libraries;
            // The OK command's enablement follows IsValid, and the SelectedLibrary setter raises
            // its change, so OK is enabled only while the selected library has at least one
            // category.
            Ok = new DelegateCommand<AlternativLibraryView>((view => CheckDataAndClose(view))).ObservesCanExecute(o => IsValid);
             
            _selectedLibrary = Libraries.First();
        }

        public IEnumerable<Library> Libraries { get; }
        public ICommand Ok { get; private set; }
        public Library SelectedLibrary
        {
            get
            {
                return _selectedLibrary;
            }

            set
            {
                SetProperty(ref _selectedLibrary, value);
                OnPropertyChanged("IsValid");
            }
        }
        private void CheckDataAndClose(AlternativLibraryView view)
        {
            // Setting DialogResult to true marks the dialog as accepted for the code that showed
            // it with ShowDialog.
            view.DialogResult = true;
            view.Close();
        }
        public bool IsValid
        {
            get
            {
                return SelectedLibrary != null && SelectedLibrary.CategoryCount > 0;
            }
        }
    }
}
