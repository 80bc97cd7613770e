// Stands in for Inventor.TransientGeometry: makes transient points and boxes.
namespace Inventor.Stub
{
    public class StubTransientGeometry : TransientGeometry
    {
        public Box2d CreateBox2d() => new StubBox2d();

        public Point CreatePoint(double XCoord = 0.0, double YCoord = 0.0, double ZCoord = 0.0) => new StubPoint(XCoord, YCoord, ZCoord);

        public Point2d CreatePoint2d(double XCoord = 0.0, double YCoord = 0.0) => new StubPoint2d(XCoord, YCoord);
    }
}
