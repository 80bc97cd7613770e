using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// A material of a library (AssetLibrary.MaterialAssets).
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface MaterialAsset
    {
        string DisplayName { get; }
    }
}
