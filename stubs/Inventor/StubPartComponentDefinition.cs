// Stands in for Inventor.PartComponentDefinition: the definition of a part, a Content Center part
// or not.
namespace Inventor.Stub
{
    public class StubPartComponentDefinition : ComponentDefinition, PartComponentDefinition
    {
        public StubPartComponentDefinition(StubPartDocument document, bool isContentMember, string material)
        {
            Document = document;
            IsContentMember = isContentMember;
            Material = new StubMaterial(material);
        }

        public ObjectTypeEnum Type => ObjectTypeEnum.kPartComponentDefinitionObject;

        public object Document { get; }

        public bool IsContentMember { get; }

        public Material Material { get; set; }

        public object Application => ((StubDocument)Document).Application;
    }
}
