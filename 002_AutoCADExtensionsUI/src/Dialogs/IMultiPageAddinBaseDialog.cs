using System.Windows.Input;

namespace AutoCAD.Extensions.UI.Dialogs
{
    /// <summary>
    /// Next and Back of a dialog with pages, bound to NavigationCommands.NextPage and PreviousPage.
    /// </summary>
    public interface IMultiPageAddinBaseDialog
    {
        object NextContent { get; set; }

        object BackContent { get; set; }

        void OnNext(object sender, ExecutedRoutedEventArgs e);

        void CanNext(object sender, CanExecuteRoutedEventArgs e);

        void OnBack(object sender, ExecutedRoutedEventArgs e);

        void CanBack(object sender, CanExecuteRoutedEventArgs e);
    }
}
