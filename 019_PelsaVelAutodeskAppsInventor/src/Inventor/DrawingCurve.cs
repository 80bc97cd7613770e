using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// A curve a drawing view shows.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface DrawingCurve
    {
        /// <summary>
        /// The model edge or face the curve shows.
        /// </summary>
        object ModelGeometry { get; }
    }
}
