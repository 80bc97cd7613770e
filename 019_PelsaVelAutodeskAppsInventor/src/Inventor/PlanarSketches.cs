using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// The sketches of a part.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface PlanarSketches : System.Collections.IEnumerable
    {
        /// <summary>
        /// A new sketch on a plane (a work plane or a planar face).
        /// </summary>
        PlanarSketch Add(object PlanarEntity, bool UseFaceEdges = false);
    }
}
