// Stands in for Inventor.DrawingDocument: a drawing and its sheets; the first sheet is the active
// one until another sheet is activated.
using System;
using System.Linq;

namespace Inventor.Stub
{
    public class StubDrawingDocument : StubDocument, DrawingDocument
    {
        private Sheet _activeSheet;

        public StubDrawingDocument(StubApplication application, string fullFileName)
            : base(application, fullFileName, DocumentTypeEnum.kDrawingDocumentObject)
        {
            Sheets = new StubSheets(this);
        }

        public StubSheets Sheets { get; }

        Sheets DrawingDocument.Sheets => Sheets;

        public Sheet ActiveSheet
        {
            get { return _activeSheet ?? Sheets.Items.FirstOrDefault(); }
            internal set { _activeSheet = value; }
        }

        public StubDrawingSettings DrawingSettings { get; } = new StubDrawingSettings();

        DrawingSettings DrawingDocument.DrawingSettings => DrawingSettings;
    }
}
