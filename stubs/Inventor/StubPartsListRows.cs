// Stands in for Inventor.PartsListRows: the rows of a parts list.
namespace Inventor.Stub
{
    public class StubPartsListRows : StubCollection<StubPartsListRow>, PartsListRows
    {
        public StubPartsListRows() : base(r => null)
        {
        }
    }
}
