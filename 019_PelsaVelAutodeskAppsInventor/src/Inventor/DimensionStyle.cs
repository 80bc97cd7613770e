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
    }
}
