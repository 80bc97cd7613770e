// Stands in for Inventor.Sheet: a drawing sheet with its views and parts lists.
using System;

namespace Inventor.Stub
{
    public class StubSheet : Sheet
    {
        private readonly StubDrawingDocument _drawing;

        public StubSheet(StubDrawingDocument drawing, string name)
        {
            _drawing = drawing;
            Name = name;
            DrawingViews = new StubDrawingViews(drawing);
        }

        public ObjectTypeEnum Type => default(ObjectTypeEnum);

        public string Name { get; }

        public StubPartsLists PartsLists { get; } = new StubPartsLists();

        PartsLists Sheet.PartsLists => PartsLists;

        public StubDrawingViews DrawingViews { get; }

        DrawingViews Sheet.DrawingViews => DrawingViews;

        public void Activate()
        {
            _drawing.ActiveSheet = this;
        }
    }
}
