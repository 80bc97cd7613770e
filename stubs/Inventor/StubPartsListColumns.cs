// Stands in for Inventor.PartsListColumns: the columns of a parts list.
namespace Inventor.Stub
{
    public class StubPartsListColumns : StubCollection<StubPartsListColumn>, PartsListColumns
    {
        public StubPartsListColumns() : base(c => c.Title)
        {
        }
    }
}
