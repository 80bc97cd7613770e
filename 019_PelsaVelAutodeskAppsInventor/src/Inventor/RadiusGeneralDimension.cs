using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// A radius dimension on a sheet.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface RadiusGeneralDimension
    {
        DimensionStyle Style { get; }
    }
}
