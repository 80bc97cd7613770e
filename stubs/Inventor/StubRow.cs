// Stands in for Inventor.Row: a row of a custom table with its cells, 1-based.
using System.Linq;

namespace Inventor.Stub
{
    public class StubRow : Row
    {
        private readonly StubRows _rows;
        private readonly StubCell[] _cells;

        public StubRow(StubRows rows, int columns, string[] contents)
        {
            _rows = rows;
            _cells = Enumerable.Range(0, columns).Select(i => new StubCell { Value = contents != null && i < contents.Length ? contents[i] : "" }).ToArray();
        }

        public Cell this[int Index] => _cells[Index - 1];

        public bool Visible { get; set; } = true;

        public void Delete()
        {
            _rows.Items.Remove(this);
        }
    }
}
