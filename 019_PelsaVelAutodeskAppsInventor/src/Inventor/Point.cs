using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// A transient 3D point (TransientGeometry.CreatePoint).
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Point
    {
        double X { get; }

        double Y { get; }

        double Z { get; }
    }
}
