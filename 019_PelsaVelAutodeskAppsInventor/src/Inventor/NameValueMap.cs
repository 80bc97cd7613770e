using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// Context or option map handed to commands, events and translators.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface NameValueMap
    {
        object this[object Index] { get; set; }
    }
}
