// Stands in for Inventor.DrawingDocument: an open drawing (.idw, .dwg).
using System;

namespace Inventor.Stub
{
    public class StubDrawingDocument : StubDocument, DrawingDocument
    {
        public StubDrawingDocument(StubApplication application, string fullFileName) : base(application, fullFileName, DocumentTypeEnum.kDrawingDocumentObject)
        {
            Sheets = new StubSheets(this);
        }

        public Sheet ActiveSheet { get; set; }

        public Sheets Sheets { get; }

        public DrawingSettings DrawingSettings => throw new NotImplementedException();
    }
}
