// Stands in for Inventor.FileDialog: the user's choice is the next name in the application's
// FileDialogChoices (filled by the caller); none, or null, is a cancel.
using System.Runtime.InteropServices;

namespace Inventor.Stub
{
    public class StubFileDialog : FileDialog
    {
        private readonly StubApplication _application;

        public StubFileDialog(StubApplication application)
        {
            _application = application;
        }

        public string Filter { get; set; }

        public int FilterIndex { get; set; }

        public string DialogTitle { get; set; }

        public string InitialDirectory { get; set; }

        public string FileName { get; set; } = "";

        public bool MultiSelectEnabled { get; set; }

        public bool OptionsEnabled { get; set; }

        public bool CancelError { get; set; }

        public void ShowOpen() => Show();

        public void ShowSave() => Show();

        private void Show()
        {
            var choice = _application.FileDialogChoices.Count > 0 ? _application.FileDialogChoices.Dequeue() : null;
            FileName = choice ?? "";
            if (choice == null && CancelError)
            {
                throw new COMException("The dialog was cancelled.");
            }
        }
    }
}
