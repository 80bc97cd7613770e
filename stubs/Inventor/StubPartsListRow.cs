// Stands in for Inventor.PartsListRow: the cells of one row of a parts list, 1-based, and the BOM
// rows it stands for.
namespace Inventor.Stub
{
    public class StubPartsListRow : StubCollection<StubPartsListCell>, PartsListRow
    {
        public StubPartsListRow(DrawingBOMRow referencedRow) : base(c => null)
        {
            ReferencedRows.Items.Add(referencedRow);
        }

        public PartsListCell this[object Index] => Get(Index);

        public StubObjectsEnumerator ReferencedRows { get; } = new StubObjectsEnumerator();

        ObjectsEnumerator PartsListRow.ReferencedRows => ReferencedRows;
    }
}
