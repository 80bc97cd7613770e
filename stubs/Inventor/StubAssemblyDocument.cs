// Stands in for Inventor.AssemblyDocument: an open assembly (.iam).
using System;

namespace Inventor.Stub
{
    public class StubAssemblyDocument : StubDocument, AssemblyDocument
    {
        public StubAssemblyDocument(StubApplication application, string fullFileName) : base(application, fullFileName, DocumentTypeEnum.kAssemblyDocumentObject)
        {
        }

        public DocumentsEnumerator AllReferencedDocuments => throw new NotImplementedException();

        public AssemblyComponentDefinition ComponentDefinition => throw new NotImplementedException();
    }
}
