using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// The tolerance of a parameter.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Tolerance
    {
        ToleranceTypeEnum ToleranceType { get; }
        string HoleTolerance { get; }
        string ShaftTolerance { get; }

        /// <summary>
        /// The deviations of the fit from the nominal value, in cm.
        /// </summary>
        double Upper { get; }
        double Lower { get; }

        /// <summary>
        /// Gives the parameter a fit: the kind of display and the hole and shaft tolerances.
        /// </summary>
        void SetToFits(ToleranceTypeEnum ToleranceType, string HoleTolerance, string ShaftTolerance);
    }
}
