// Stands in for Inventor.PartComponentDefinition: the content of a part.
namespace Inventor.Stub
{
    public class StubPartComponentDefinition : PartComponentDefinition, ComponentDefinition
    {
        public StubPartComponentDefinition(StubPartDocument document, object[] features)
        {
            Document = document;
            Features = new StubPartFeatures(features);
        }

        public ObjectTypeEnum Type => default(ObjectTypeEnum);

        public object Document { get; }

        public PartFeatures Features { get; }
    }
}
