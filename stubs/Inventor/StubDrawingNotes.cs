// Stands in for Inventor.DrawingNotes: the notes placed on a sheet.
namespace Inventor.Stub
{
    public class StubDrawingNotes : DrawingNotes
    {
        public StubHoleThreadNotes HoleThreadNotes { get; } = new StubHoleThreadNotes();

        HoleThreadNotes DrawingNotes.HoleThreadNotes => HoleThreadNotes;
    }
}
