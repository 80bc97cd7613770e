// Stands in for Inventor.AssetLibrary: a library with its appearance categories.
namespace Inventor.Stub
{
    public class StubAssetLibrary : AssetLibrary
    {
        public StubAssetLibrary(string displayName, string internalName, params StubAssetCategory[] categories)
        {
            DisplayName = displayName;
            InternalName = internalName;
            FullFileName = displayName + ".adsklib";
            AppearanceAssetCategories = new StubObjectCollection(categories);
        }

        public string DisplayName { get; }

        public string FullFileName { get; }

        public string InternalName { get; }

        public bool IsReadOnly => true;

        public AssetCategories AppearanceAssetCategories { get; }

        /// <summary>
        /// Throws in this stub, while Inventor returns the library's material assets.
        /// </summary>
        public AssetsEnumerator MaterialAssets => throw new System.NotImplementedException();
    }
}
