using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// A mesh (triangles) in a part.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface MeshFeature
    {
        MeshFeatureSet Parent { get; }
    }
}
