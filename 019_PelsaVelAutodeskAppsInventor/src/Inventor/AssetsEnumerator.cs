using System.Collections;
using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// The assets of a library (e.g. its materials) or of a category.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface AssetsEnumerator : IEnumerable
    {
        /// <summary>
        /// An asset by its position or its name; an unknown name fails.
        /// </summary>
        Asset this[object Index] { get; }
    }
}
