// Stands in for Inventor.PartComponentDefinition: the definition of a part, a Content Center part
// or not, with its features.
namespace Inventor.Stub
{
    public class StubPartComponentDefinition : ComponentDefinition, PartComponentDefinition
    {
        public StubPartComponentDefinition(StubPartDocument document, bool isContentMember, object[] features)
        {
            Document = document;
            IsContentMember = isContentMember;
            Features = new StubPartFeatures(features);
        }

        public ObjectTypeEnum Type => ObjectTypeEnum.kPartComponentDefinitionObject;

        public object Document { get; }

        public bool IsContentMember { get; }

        public PartFeatures Features { get; }
    }
}
