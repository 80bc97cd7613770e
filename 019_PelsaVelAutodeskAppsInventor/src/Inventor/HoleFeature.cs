using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// A hole of a part.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface HoleFeature
    {
        Parameter HoleDiameter { get; }
    }
}
