using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// The definition of a browser node that Inventor itself made, with its icon.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface NativeBrowserNodeDefinition : BrowserNodeDefinition
    {
        stdole.IPictureDisp Icon { get; }
    }
}
