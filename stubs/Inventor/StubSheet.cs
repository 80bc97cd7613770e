// Stands in for Inventor.Sheet: a drawing sheet with its views.
using System;

namespace Inventor.Stub
{
    public class StubSheet : Sheet
    {
        public StubSheet(StubDrawingDocument drawing, string name)
        {
            Drawing = drawing;
            Name = name;
            DrawingViews = new StubDrawingViews(this);
        }

        public StubDrawingDocument Drawing { get; }

        public ObjectTypeEnum Type => default(ObjectTypeEnum);

        public string Name { get; }

        public StubDrawingViews DrawingViews { get; }

        DrawingViews Sheet.DrawingViews => DrawingViews;

        public PartsLists PartsLists => throw new NotImplementedException();

        public void Activate()
        {
            Drawing.ActiveSheet = this;
        }
    }
}
