// Stands in for Inventor.TitleBlock: the title block of a sheet, with its extent.
namespace Inventor.Stub
{
    public class StubTitleBlock : TitleBlock
    {
        public StubTitleBlock(double minX, double minY, double maxX, double maxY)
        {
            RangeBox = new StubBox2d { MinPoint = new StubPoint2d(minX, minY), MaxPoint = new StubPoint2d(maxX, maxY) };
        }

        public Box2d RangeBox { get; }
    }
}
