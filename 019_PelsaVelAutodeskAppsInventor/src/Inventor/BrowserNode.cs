using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// A node of the model browser (BrowserPane.TopNode).
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface BrowserNode
    {
        BrowserNodeDefinition BrowserNodeDefinition { get; }
    }
}
