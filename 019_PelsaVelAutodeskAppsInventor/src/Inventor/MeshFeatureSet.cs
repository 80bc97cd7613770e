using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// The set of meshes a MeshFeature belongs to (MeshFeature.Parent).
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface MeshFeatureSet
    {
        string Name { get; }

        ComponentDefinition Parent { get; }
    }
}
