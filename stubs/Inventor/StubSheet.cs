// Stands in for Inventor.Sheet: a sheet of a drawing with its views.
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

        public string Name { get; }

        public ObjectTypeEnum Type => default(ObjectTypeEnum);

        public DrawingViews DrawingViews { get; }

        public PartsLists PartsLists => throw new NotImplementedException();

        public void Activate()
        {
            _drawing.ActiveSheet = this;
        }
    }
}
