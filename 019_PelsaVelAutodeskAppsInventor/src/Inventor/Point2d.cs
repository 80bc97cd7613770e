using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// A transient 2D point (TransientGeometry.CreatePoint2d, Box2d).
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Point2d
    {
        double X { get; set; }

        double Y { get; set; }
    }
}
