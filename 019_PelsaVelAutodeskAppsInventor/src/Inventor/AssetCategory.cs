using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// A category of a library, with its assets.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface AssetCategory
    {
        string DisplayName { get; }
        AssetsEnumerator Assets { get; }
    }
}
