using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// Style of a dimension (AngularGeneralDimension.Style).
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface DimensionStyle
    {
        /// <summary>
        /// Whether values show their trailing zeros (1.50 rather than 1.5).
        /// </summary>
        bool TrailingZeroDisplay { get; }
    }
}
