// Stands in for Inventor.DocumentDescriptor: describes a document that another one refers to.
namespace Inventor.Stub
{
    public class StubDocumentDescriptor : DocumentDescriptor
    {
        public StubDocumentDescriptor(Document referencedDocument)
        {
            ReferencedDocument = referencedDocument;
        }

        public object ReferencedDocument { get; }
    }
}
