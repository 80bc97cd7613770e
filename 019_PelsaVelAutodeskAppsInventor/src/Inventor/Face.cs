using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// A face of a body.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Face
    {
        Asset Appearance { get; set; }

        /// <summary>
        /// The feature that made the face, e.g. a HoleFeature.
        /// </summary>
        object CreatedByFeature { get; }
    }
}
