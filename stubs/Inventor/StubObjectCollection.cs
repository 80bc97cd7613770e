// Stands in for Inventor's plain collections (ObjectsEnumerator, ObjectCollection, the pattern and
// mirror feature collections, pattern elements, faces, asset categories): objects to
// walk and count, and to get by 1-based position.
using System.Collections.Generic;

namespace Inventor.Stub
{
    public class StubObjectCollection : StubCollection<object>, ObjectsEnumerator, ObjectCollection, RectangularPatternFeatures, CircularPatternFeatures,
        MirrorFeatures, FeaturePatternElements, Faces, AssetCategories
    {
        public StubObjectCollection(IEnumerable<object> items) : base(o => null)
        {
            Items.AddRange(items);
        }

        public object this[int Index] => Get(Index);
    }
}
