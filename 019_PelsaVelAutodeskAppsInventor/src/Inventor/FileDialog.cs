using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// Inventor's file open/save dialog (Application.CreateFileDialog).
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface FileDialog
    {
        string Filter { get; set; }

        int FilterIndex { get; set; }

        string DialogTitle { get; set; }

        string InitialDirectory { get; set; }

        /// <summary>
        /// The file name shown first, and after ShowOpen/ShowSave the one chosen.
        /// </summary>
        string FileName { get; set; }

        bool MultiSelectEnabled { get; set; }

        bool OptionsEnabled { get; set; }

        /// <summary>
        /// Whether cancelling the dialog throws.
        /// </summary>
        bool CancelError { get; set; }

        void ShowOpen();

        void ShowSave();
    }
}
