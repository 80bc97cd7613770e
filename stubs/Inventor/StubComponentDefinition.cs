// Stands in for Inventor.ComponentDefinition: the definition of a part or assembly, in its
// document.
namespace Inventor.Stub
{
    public class StubComponentDefinition : ComponentDefinition
    {
        public StubComponentDefinition(Document document)
        {
            Document = document;
        }

        public ObjectTypeEnum Type => default(ObjectTypeEnum);

        public object Document { get; }

        public object Application => ((StubDocument)Document).Application;
    }
}
