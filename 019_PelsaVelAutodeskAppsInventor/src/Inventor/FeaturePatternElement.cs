using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// One copy made by a pattern or mirror.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface FeaturePatternElement
    {
        Faces Faces { get; }
    }
}
