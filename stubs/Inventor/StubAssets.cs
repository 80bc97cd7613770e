// Stands in for Inventor.Assets and AssetsEnumerator: the assets of a category or a document, by
// position or name.
using System.Collections.Generic;

namespace Inventor.Stub
{
    public class StubAssets : StubCollection<StubAsset>, AssetsEnumerator, Assets
    {
        public StubAssets(IEnumerable<StubAsset> assets) : base(a => a.Name)
        {
            Items.AddRange(assets);
        }

        public Asset this[object Index] => Get(Index);
    }
}
