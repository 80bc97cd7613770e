// Stands in for Inventor.DrawingBOMRow: what a parts list row refers to, the model's BOM row or
// none.
namespace Inventor.Stub
{
    public class StubDrawingBOMRow : DrawingBOMRow
    {
        public BOMRow BOMRow { get; set; }
    }
}
