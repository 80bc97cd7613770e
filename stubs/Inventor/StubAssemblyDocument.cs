// Stands in for Inventor.AssemblyDocument: an assembly with an occurrence of each given document.
using System;
using System.Linq;

namespace Inventor.Stub
{
    public class StubAssemblyDocument : StubDocument, AssemblyDocument
    {
        public StubAssemblyDocument(StubApplication application, string fullFileName, params StubDocument[] components)
            : base(application, fullFileName, DocumentTypeEnum.kAssemblyDocumentObject)
        {
            ComponentDefinition = new StubAssemblyComponentDefinition(this, components.Select(c => new StubComponentOccurrence(
                (ComponentDefinition)((c as PartDocument)?.ComponentDefinition ?? (object)((AssemblyDocument)c).ComponentDefinition))));
        }

        public AssemblyComponentDefinition ComponentDefinition { get; }

        public DocumentsEnumerator AllReferencedDocuments => throw new NotImplementedException();
    }
}
