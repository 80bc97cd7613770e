using System.Collections;
using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// The features of a part, in the order of the model.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface PartFeatures : IEnumerable
    {
        RectangularPatternFeatures RectangularPatternFeatures { get; }
        CircularPatternFeatures CircularPatternFeatures { get; }
        MirrorFeatures MirrorFeatures { get; }
    }
}
