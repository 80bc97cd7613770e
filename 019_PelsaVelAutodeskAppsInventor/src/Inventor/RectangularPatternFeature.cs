using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// A rectangular pattern of features.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface RectangularPatternFeature
    {
        ObjectTypeEnum Type { get; }
        string Name { get; }
        ObjectCollection ParentFeatures { get; }
        FeaturePatternElements PatternElements { get; }
    }
}
