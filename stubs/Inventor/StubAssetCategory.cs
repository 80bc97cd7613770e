// Stands in for Inventor.AssetCategory: a category of a library with its assets.
namespace Inventor.Stub
{
    public class StubAssetCategory : AssetCategory
    {
        public StubAssetCategory(string displayName, params StubAsset[] assets)
        {
            DisplayName = displayName;
            Assets = new StubAssets(assets);
        }

        public string DisplayName { get; }

        public AssetsEnumerator Assets { get; }
    }
}
