// Stands in for Inventor.Point2d: a transient 2D point (e.g. in a sketch or on a sheet).
namespace Inventor.Stub
{
    public class StubPoint2d : Point2d
    {
        public StubPoint2d(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }

        public double Y { get; set; }

        public override string ToString() => $"({X}, {Y})";
    }
}
