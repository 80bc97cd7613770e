using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// The lines of a sketch (PlanarSketch.SketchLines).
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface SketchLines
    {
        /// <summary>
        /// A line between two points (Point2d or sketch points).
        /// </summary>
        object AddByTwoPoints(object StartPoint, object EndPoint);
    }
}
