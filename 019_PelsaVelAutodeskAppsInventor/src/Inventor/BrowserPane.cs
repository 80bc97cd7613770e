using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// A pane of the model browser (BrowserPanes.ActivePane).
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface BrowserPane
    {
        BrowserNode TopNode { get; }
    }
}
