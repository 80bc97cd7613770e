// Stands in for Inventor.Box2d: a 2D box; Contains counts its edges as inside.
namespace Inventor.Stub
{
    public class StubBox2d : Box2d
    {
        public Point2d MinPoint { get; set; } = new StubPoint2d(0, 0);

        public Point2d MaxPoint { get; set; } = new StubPoint2d(0, 0);

        public bool Contains(Point2d Point)
        {
            return Point.X >= MinPoint.X && Point.X <= MaxPoint.X && Point.Y >= MinPoint.Y && Point.Y <= MaxPoint.Y;
        }
    }
}
