using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// What a browser node shows (BrowserNode.BrowserNodeDefinition).
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface BrowserNodeDefinition
    {
    }
}
