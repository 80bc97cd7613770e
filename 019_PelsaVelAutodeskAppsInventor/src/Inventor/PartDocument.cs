using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// A part document.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface PartDocument : _Document
    {
        PartComponentDefinition ComponentDefinition { get; }

        /// <summary>
        /// The materials the part can take.
        /// </summary>
        Materials Materials { get; }

        Assets AppearanceAssets { get; }
    }
}
