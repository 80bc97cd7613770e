// Stands in for Inventor.PartsListCell: the value of one cell of a parts list.
namespace Inventor.Stub
{
    public class StubPartsListCell : PartsListCell
    {
        public string Value { get; set; }
    }
}
