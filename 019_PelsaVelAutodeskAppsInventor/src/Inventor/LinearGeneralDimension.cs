using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// A linear general dimension on a sheet.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface LinearGeneralDimension
    {
        DimensionStyle Style { get; }
    }
}
