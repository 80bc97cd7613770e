using System.Collections;
using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// The materials of a part document (PartDocument.Materials).
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Materials : IEnumerable
    {
        /// <summary>
        /// A material by its position (from 1) or its name; an unknown name fails.
        /// </summary>
        Material this[object Index] { get; }
    }
}
