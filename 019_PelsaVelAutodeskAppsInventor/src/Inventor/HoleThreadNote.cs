using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// A note on a sheet that tells a hole or thread; lengths in cm.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface HoleThreadNote
    {
        Tolerance Tolerance { get; }

        /// <summary>
        /// Where the note is attached: the geometry of a view.
        /// </summary>
        GeometryIntent Intent { get; }

        object Edge { get; }

        DimensionText Text { get; }

        double OverrideModelValue { get; set; }

        int Precision { get; }

        int TolerancePrecision { get; }

        DimensionStyle Style { get; }
    }
}
