// Stands in for Inventor.MaterialAsset: a material of a library.
namespace Inventor.Stub
{
    public class StubMaterialAsset : MaterialAsset
    {
        public StubMaterialAsset(string displayName)
        {
            DisplayName = displayName;
        }

        public string DisplayName { get; }
    }
}
