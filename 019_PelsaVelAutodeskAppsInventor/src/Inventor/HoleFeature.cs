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
        ObjectTypeEnum Type { get; }
        string Name { get; }
        bool Tapped { get; }

        /// <summary>
        /// A HoleTapInfo for a tapped hole.
        /// </summary>
        object TapInfo { get; }

        Parameter HoleDiameter { get; }
        Asset Appearance { get; set; }
    }
}
