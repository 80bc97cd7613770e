using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// A diameter dimension on a sheet.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface DiameterGeneralDimension
    {
        DimensionStyle Style { get; }
    }
}
