// Stands in for Inventor.AssetLibraries: the material and appearance libraries Inventor knows.
namespace Inventor.Stub
{
    public class StubAssetLibraries : StubCollection<StubAssetLibrary>, AssetLibraries
    {
        public StubAssetLibraries() : base(l => l.InternalName)
        {
        }

        public AssetLibrary this[object Index] => Get(Index);
    }
}
