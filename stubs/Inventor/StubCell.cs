// Stands in for Inventor.Cell: a cell of a custom table row.
namespace Inventor.Stub
{
    public class StubCell : Cell
    {
        public string Value { get; set; }
    }
}
