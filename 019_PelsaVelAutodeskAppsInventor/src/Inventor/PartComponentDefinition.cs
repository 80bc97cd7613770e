using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// The definition of a part (ComponentOccurrence.Definition of a part occurrence).
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface PartComponentDefinition
    {
        PartFeatures Features { get; }

        /// <summary>
        /// True for a Content Center part.
        /// </summary>
        bool IsContentMember { get; }

        Material Material { get; set; }

        PlanarSketches Sketches { get; }

        WorkPoints WorkPoints { get; }
    }
}
