using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// A colour value of an asset.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ColorAssetValue
    {
        string Name { get; }
        AssetValueTypeEnum ValueType { get; }
        Color Value { get; }
    }
}
