using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// Progress bar created by Application.CreateProgressBar.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ProgressBar
    {
        string Message { get; set; }

        void UpdateProgress();

        void Close();
    }
}
