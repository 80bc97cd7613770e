using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// Geometry of a sheet that an annotation is attached to.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface GeometryIntent
    {
        object Geometry { get; }
    }
}
