// Stands in for Inventor.DrawingDimensions: the dimensions placed on a sheet.
namespace Inventor.Stub
{
    public class StubDrawingDimensions : StubCollection<StubGeneralDimension>, DrawingDimensions
    {
        public StubDrawingDimensions() : base(d => null)
        {
        }

        public StubGeneralDimension Add(StubGeneralDimension dimension)
        {
            Items.Add(dimension);
            return dimension;
        }
    }
}
