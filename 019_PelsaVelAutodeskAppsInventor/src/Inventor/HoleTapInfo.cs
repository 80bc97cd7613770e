using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// The thread of a tapped hole.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface HoleTapInfo
    {
        string NominalSize { get; }
    }
}
