using System.Collections;
using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// The circular patterns of a part.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface CircularPatternFeatures : IEnumerable
    {
    }
}
