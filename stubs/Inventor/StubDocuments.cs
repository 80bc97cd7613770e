// Stands in for Inventor.Documents: the documents open in Inventor.
using System.IO;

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
        /// An open document is returned as it is; the stand-in reads no Inventor files.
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
            throw new FileNotFoundException("The stand-in opens no Inventor files", FullDocumentName);
        }
    }
}
