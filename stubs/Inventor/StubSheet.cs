// Stands in for Inventor.Sheet: a drawing sheet with its parts lists.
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
        }

        public ObjectTypeEnum Type => default(ObjectTypeEnum);

        public string Name { get; }

        public StubPartsLists PartsLists { get; } = new StubPartsLists();

        PartsLists Sheet.PartsLists => PartsLists;

        public DrawingViews DrawingViews => throw new NotImplementedException();

        public void Activate()
        {
            _drawing.ActiveSheet = this;
        }
    }
}
