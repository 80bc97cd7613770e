using System.Collections;
using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// The elements (copies) of a pattern or mirror.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface FeaturePatternElements : IEnumerable
    {
    }
}
