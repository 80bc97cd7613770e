// Stands in for Inventor.RectangularPatternFeature, CircularPatternFeature and MirrorFeature (its
// Type tells which): copies of its parent features, each copy with its own face.
using System.Linq;

namespace Inventor.Stub
{
    public class StubPatternFeature : PartFeature, RectangularPatternFeature, CircularPatternFeature, MirrorFeature
    {
        public StubPatternFeature(ObjectTypeEnum type, string name, int copies, params PartFeature[] parentFeatures)
        {
            Type = type;
            Name = name;
            ParentFeatures = new StubObjectCollection(parentFeatures);
            PatternElements = new StubObjectCollection(Enumerable.Range(0, copies).Select(i => new StubFeaturePatternElement()));
        }

        public ObjectTypeEnum Type { get; }

        public string Name { get; }

        public ObjectCollection ParentFeatures { get; }

        public FeaturePatternElements PatternElements { get; }
    }
}
