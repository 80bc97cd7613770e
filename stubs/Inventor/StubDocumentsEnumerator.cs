// Stands in for Inventor.DocumentsEnumerator: a read-only list of documents.
using System.Collections;
using System.Collections.Generic;

namespace Inventor.Stub
{
    public class StubDocumentsEnumerator : DocumentsEnumerator
    {
        private readonly List<Document> _documents;

        public StubDocumentsEnumerator(IEnumerable<Document> documents)
        {
            _documents = new List<Document>(documents);
        }

        public int Count => _documents.Count;

        public IEnumerator GetEnumerator() => _documents.GetEnumerator();
    }
}
