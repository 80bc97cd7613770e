// Stands in for Inventor.ColorAssetValue: a colour value of an asset.
namespace Inventor.Stub
{
    public class StubColorAssetValue : ColorAssetValue, AssetValue
    {
        public StubColorAssetValue(string name, byte red, byte green, byte blue)
        {
            Name = name;
            Value = new StubColor(red, green, blue);
        }

        public string Name { get; }

        public AssetValueTypeEnum ValueType => AssetValueTypeEnum.kAssetValueTypeColor;

        public Color Value { get; }
    }
}
