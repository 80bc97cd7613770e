// Stands in for Inventor.Documents: the documents open in Inventor.
using System.IO;
using System.Linq;

namespace Inventor.Stub
{
    public class StubDocuments : StubCollection<StubDocument>, Documents
    {
        private readonly StubApplication _application;

        public StubDocuments(StubApplication application) : base(d => d.FullFileName)
        {
            _application = application;
        }

        /// <summary>
        /// Opens a document: it becomes the active document.
        /// </summary>
        public StubDocument Add(StubDocument document)
        {
            Items.Add(document);
            document.Activate();
            return document;
        }

        /// <summary>
        /// An open document is returned as it is; of the files, the stand-in reads the parts it wrote.
        /// </summary>
        public _Document Open(string FullDocumentName, bool OpenVisible = true)
        {
            foreach (var document in Items)
            {
                if (document.FullFileName == FullDocumentName)
                {
                    return document;
                }
            }
            if (File.Exists(FullDocumentName) && File.ReadLines(FullDocumentName).First().StartsWith(DocumentTypeEnum.kPartDocumentObject + " "))
            {
                var part = StubPartDocument.Read(_application, FullDocumentName);
                Items.Add(part);
                if (OpenVisible)
                {
                    part.Activate();
                }
                return part;
            }
            throw new FileNotFoundException("The stand-in opens no Inventor files but its parts", FullDocumentName);
        }
    }
}
