using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// A library of materials and appearances (Application.ActiveMaterialLibrary, AssetLibraries).
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface AssetLibrary
    {
        string DisplayName { get; }
        string FullFileName { get; }
        string InternalName { get; }
        bool IsReadOnly { get; }
        AssetCategories AppearanceAssetCategories { get; }
        AssetsEnumerator MaterialAssets { get; }
    }
}
