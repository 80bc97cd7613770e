// Stands in for Inventor.AssetLibrary as the active material library: its materials, which Add
// puts in; it is its own MaterialAssets.
namespace Inventor.Stub
{
    public class StubMaterialLibrary : StubCollection<StubMaterialAsset>, AssetLibrary, AssetsEnumerator
    {
        public StubMaterialLibrary() : base(a => a.DisplayName)
        {
        }

        public AssetsEnumerator MaterialAssets => this;

        public StubMaterialAsset Add(string displayName)
        {
            CheckNewName(displayName);
            var asset = new StubMaterialAsset(displayName);
            Items.Add(asset);
            return asset;
        }
    }
}
