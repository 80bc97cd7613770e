// Stands in for Inventor.AssetLibrary as the active material library: its materials, which Add
// puts in; it is its own MaterialAssets.
using System;

namespace Inventor.Stub
{
    public class StubMaterialLibrary : StubCollection<StubMaterialAsset>, AssetLibrary, AssetsEnumerator
    {
        public StubMaterialLibrary() : base(a => a.DisplayName)
        {
        }

        public AssetsEnumerator MaterialAssets => this;

        /// <summary>
        /// The material library holds no appearances.
        /// </summary>
        public AssetCategories AppearanceAssetCategories { get; } = new StubObjectCollection(new object[0]);

        public string DisplayName => throw new NotImplementedException();

        public string FullFileName => throw new NotImplementedException();

        public string InternalName => throw new NotImplementedException();

        public bool IsReadOnly => false;

        Asset AssetsEnumerator.this[object Index] => throw new NotImplementedException();

        public StubMaterialAsset Add(string displayName)
        {
            CheckNewName(displayName);
            var asset = new StubMaterialAsset(displayName);
            Items.Add(asset);
            return asset;
        }
    }
}
