namespace Inventor
{
    /// <summary>
    /// Kind of an asset value (AssetValue.ValueType). No copy declared it.
    /// </summary>
    public enum AssetValueTypeEnum
    {
        kAssetValueTypeColor,
    }
}
