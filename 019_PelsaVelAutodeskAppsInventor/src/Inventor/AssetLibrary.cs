using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// A library of materials and appearances (Application.ActiveMaterialLibrary).
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface AssetLibrary
    {
        AssetsEnumerator MaterialAssets { get; }
    }
}
