using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// A value of an asset.
    /// No copy declared it; members are added as the code needs them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface AssetValue
    {
        string Name { get; }
        AssetValueTypeEnum ValueType { get; }
    }
}
