using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// A mirror of features.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface MirrorFeature
    {
        ObjectTypeEnum Type { get; }
        string Name { get; }
        ObjectCollection ParentFeatures { get; }
        FeaturePatternElements PatternElements { get; }
    }
}
