// Stands in for Inventor.Rows: the rows of a custom table, 1-based.
namespace Inventor.Stub
{
    public class StubRows : StubCollection<StubRow>, Rows
    {
        private readonly int _columns;

        public StubRows(int columns) : base(r => null)
        {
            _columns = columns;
        }

        public Row this[int Index] => Get(Index);

        /// <summary>
        /// Adds a row before or after the target row; target row 0 adds it at the end.
        /// </summary>
        public Row Add(int TargetRow, bool InsertBefore, string[] Contents)
        {
            var row = new StubRow(this, _columns, Contents);
            Items.Insert(TargetRow == 0 ? Items.Count : InsertBefore ? TargetRow - 1 : TargetRow, row);
            return row;
        }
    }
}
