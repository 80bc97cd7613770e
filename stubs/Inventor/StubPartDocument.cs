// Stands in for a part document (.ipt): a document with its part definition.
namespace Inventor.Stub
{
    public class StubPartDocument : StubDocument
    {
        public StubPartDocument(StubApplication application, string fullFileName, bool isContentMember = false)
            : base(application, fullFileName, DocumentTypeEnum.kPartDocumentObject)
        {
            ComponentDefinition = new StubPartComponentDefinition(this, isContentMember);
        }

        public StubPartComponentDefinition ComponentDefinition { get; }
    }
}
