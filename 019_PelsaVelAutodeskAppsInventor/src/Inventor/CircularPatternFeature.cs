using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// A circular pattern of features.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface CircularPatternFeature
    {
        ObjectTypeEnum Type { get; }
        string Name { get; }
        ObjectCollection ParentFeatures { get; }
        FeaturePatternElements PatternElements { get; }
    }
}
