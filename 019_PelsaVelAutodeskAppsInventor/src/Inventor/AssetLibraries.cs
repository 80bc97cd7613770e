using System.Collections;
using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// The asset libraries Inventor knows (Application.AssetLibraries).
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface AssetLibraries : IEnumerable
    {
        /// <summary>
        /// A library by its position or its internal name; an unknown name fails.
        /// </summary>
        AssetLibrary this[object Index] { get; }
    }
}
