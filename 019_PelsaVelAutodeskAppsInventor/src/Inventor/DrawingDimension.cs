using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// A dimension on a sheet (general, ordinate, ...); lengths in cm.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface DrawingDimension
    {
        Tolerance Tolerance { get; }

        /// <summary>
        /// The value the dimension shows, in cm.
        /// </summary>
        double OverrideModelValue { get; set; }

        int Precision { get; }

        int TolerancePrecision { get; }
    }
}
