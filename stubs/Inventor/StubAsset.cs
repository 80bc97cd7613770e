// Stands in for Inventor.Asset: an appearance with its values; CopyTo puts a copy into a part.
using System.Collections;
using System.Linq;

namespace Inventor.Stub
{
    public class StubAsset : Asset
    {
        private readonly AssetValue[] _values;

        public StubAsset(string name, string displayName, bool hasTexture, params AssetValue[] values)
        {
            Name = name;
            DisplayName = displayName;
            HasTexture = hasTexture;
            _values = values;
        }

        public string Name { get; }

        public string DisplayName { get; }

        public bool HasTexture { get; }

        public int Count => _values.Length;

        public AssetValue this[object Index] => Index is int position ? _values[position - 1] : _values.First(v => v.Name == (string)Index);

        public IEnumerator GetEnumerator() => _values.GetEnumerator();

        /// <summary>
        /// ReplaceExisting is ignored in this stub: a copy is always added, even beside an asset of
        /// the same name, while Inventor replaces that asset when it is true.
        /// </summary>
        public Asset CopyTo(object Target, bool ReplaceExisting = false)
        {
            var copy = new StubAsset(Name, DisplayName, HasTexture, _values);
            ((StubAssets)((PartDocument)Target).AppearanceAssets).Items.Add(copy);
            return copy;
        }
    }
}
