// Stands in for Inventor.PartComponentDefinition: the definition of a part, a Content Center part
// or not.
namespace Inventor.Stub
{
    public class StubPartComponentDefinition : ComponentDefinition, PartComponentDefinition
    {
        public StubPartComponentDefinition(StubPartDocument document, bool isContentMember)
        {
            Document = document;
            IsContentMember = isContentMember;
        }

        public ObjectTypeEnum Type => ObjectTypeEnum.kPartComponentDefinitionObject;

        public object Document { get; }

        public bool IsContentMember { get; }
    }
}
