// Stands in for Inventor.PartDocument: an open part (.ipt).
namespace Inventor.Stub
{
    public class StubPartDocument : StubDocument, PartDocument
    {
        public StubPartDocument(StubApplication application, string fullFileName) : base(application, fullFileName, DocumentTypeEnum.kPartDocumentObject)
        {
        }
    }
}
