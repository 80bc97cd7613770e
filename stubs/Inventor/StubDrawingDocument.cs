// Stands in for Inventor.DrawingDocument: an open drawing (.idw, .dwg).
using System;

namespace Inventor.Stub
{
    public class StubDrawingDocument : StubDocument, DrawingDocument
    {
        public StubDrawingDocument(StubApplication application, string fullFileName) : base(application, fullFileName, DocumentTypeEnum.kDrawingDocumentObject)
        {
        }

        public Sheet ActiveSheet => throw new NotImplementedException();

        public Sheets Sheets => throw new NotImplementedException();

        public DrawingSettings DrawingSettings => throw new NotImplementedException();
    }
}
