// Stands in for Inventor.AssemblyDocument (.iam): a document with occurrences of parts and
// sub-assemblies.
using System.Collections.Generic;
using System.Linq;

namespace Inventor.Stub
{
    public class StubAssemblyDocument : StubDocument, AssemblyDocument
    {
        public StubAssemblyDocument(StubApplication application, string fullFileName)
            : base(application, fullFileName, DocumentTypeEnum.kAssemblyDocumentObject)
        {
            ComponentDefinition = new StubAssemblyComponentDefinition(this);
        }

        public AssemblyComponentDefinition ComponentDefinition { get; }

        /// <summary>
        /// Every document below the assembly, each once.
        /// </summary>
        public DocumentsEnumerator AllReferencedDocuments => new StubDocumentsEnumerator(AllBelow(this).Distinct());

        private static IEnumerable<Document> AllBelow(StubDocument document)
        {
            return document.ReferencedDocumentList.SelectMany(d => new[] { d }.Concat(AllBelow((StubDocument)d)));
        }
    }
}
