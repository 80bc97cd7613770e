// Stands in for Inventor.Sheet: a drawing sheet with its views, parts lists, tables, dimensions
// and notes.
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

        public StubPartsLists PartsLists { get; } = new StubPartsLists();

        PartsLists Sheet.PartsLists => PartsLists;

        public StubCustomTables CustomTables { get; } = new StubCustomTables();

        CustomTables Sheet.CustomTables => CustomTables;

        public StubDrawingDimensions DrawingDimensions { get; } = new StubDrawingDimensions();

        DrawingDimensions Sheet.DrawingDimensions => DrawingDimensions;

        public StubDrawingNotes DrawingNotes { get; } = new StubDrawingNotes();

        DrawingNotes Sheet.DrawingNotes => DrawingNotes;

        /// <summary>
        /// The border of an A3 sheet, 42 x 29.7 cm.
        /// </summary>
        public Border Border { get; set; } = new StubBorder(0, 0, 42, 29.7);

        /// <summary>
        /// None until one is set.
        /// </summary>
        public TitleBlock TitleBlock { get; set; }

        public void Activate()
        {
            Drawing.ActiveSheet = this;
        }
    }
}
