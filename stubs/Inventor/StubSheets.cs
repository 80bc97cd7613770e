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
        /// A new sheet "Sheet:n" at the end; the first one is the active sheet.
        /// </summary>
        public StubSheet Add()
        {
            var sheet = new StubSheet(_drawing, "Sheet:" + (Count + 1));
            Items.Add(sheet);
            if (Count == 1)
            {
                sheet.Activate();
            }
            return sheet;
        }
    }
}
