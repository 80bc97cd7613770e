// Stands in for Inventor.Point: a transient 3D point (model space, cm).
namespace Inventor.Stub
{
    public class StubPoint : Point
    {
        public StubPoint(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }

        public double Y { get; }

        public double Z { get; }

        public override string ToString() => $"({X}, {Y}, {Z})";
    }
}
