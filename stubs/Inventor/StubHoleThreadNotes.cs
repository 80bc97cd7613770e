// Stands in for Inventor.HoleThreadNotes: the hole and thread notes placed on a sheet.
namespace Inventor.Stub
{
    public class StubHoleThreadNotes : StubCollection<StubHoleThreadNote>, HoleThreadNotes
    {
        public StubHoleThreadNotes() : base(n => null)
        {
        }

        public StubHoleThreadNote Add(StubHoleThreadNote note)
        {
            Items.Add(note);
            return note;
        }
    }
}
