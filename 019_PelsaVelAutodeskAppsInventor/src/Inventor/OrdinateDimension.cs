using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// An ordinate dimension on a sheet.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface OrdinateDimension
    {
        DimensionStyle Style { get; }
    }
}
