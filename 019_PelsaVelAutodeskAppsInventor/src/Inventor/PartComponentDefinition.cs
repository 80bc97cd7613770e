using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// The definition of a part (PartDocument.ComponentDefinition).
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface PartComponentDefinition
    {
        PlanarSketches Sketches { get; }

        WorkPoints WorkPoints { get; }
    }
}
