// Stands in for Inventor.PartFeatures: the features of a part, and its patterns and mirrors by kind.
using System.Collections.Generic;
using System.Linq;

namespace Inventor.Stub
{
    public class StubPartFeatures : StubCollection<object>, PartFeatures
    {
        public StubPartFeatures(IEnumerable<object> features) : base(f => ((PartFeature)f).Name)
        {
            Items.AddRange(features);
        }

        public RectangularPatternFeatures RectangularPatternFeatures => OfType(ObjectTypeEnum.kRectangularPatternFeatureObject);

        public CircularPatternFeatures CircularPatternFeatures => OfType(ObjectTypeEnum.kCircularPatternFeatureObject);

        public MirrorFeatures MirrorFeatures => OfType(ObjectTypeEnum.kMirrorFeatureObject);

        private StubObjectCollection OfType(ObjectTypeEnum type) => new StubObjectCollection(Items.Where(f => ((PartFeature)f).Type == type));
    }
}
