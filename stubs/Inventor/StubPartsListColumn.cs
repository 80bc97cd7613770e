// Stands in for Inventor.PartsListColumn: a column of a parts list.
namespace Inventor.Stub
{
    public class StubPartsListColumn : PartsListColumn
    {
        public string Title { get; set; }
    }
}
