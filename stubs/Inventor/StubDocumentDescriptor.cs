// Stands in for Inventor.DocumentDescriptor: a reference to a document, e.g. a view's model.
namespace Inventor.Stub
{
    public class StubDocumentDescriptor : DocumentDescriptor
    {
        public StubDocumentDescriptor(object referencedDocument)
        {
            ReferencedDocument = referencedDocument;
        }

        public object ReferencedDocument { get; }
    }
}
