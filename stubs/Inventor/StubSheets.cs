// Stands in for Inventor.Sheets: the sheets of a drawing.
namespace Inventor.Stub
{
    public class StubSheets : StubCollection<StubSheet>, Sheets
    {
        private readonly StubDrawingDocument _drawing;

        public StubSheets(StubDrawingDocument drawing) : base(s => s.Name)
        {
            _drawing = drawing;
        }

        /// <summary>
        /// Takes a name only; Inventor's Add also takes sheet size and orientation.
        /// </summary>
        public StubSheet Add(string name)
        {
            CheckNewName(name);
            var sheet = new StubSheet(_drawing, name);
            Items.Add(sheet);
            return sheet;
        }
    }
}
