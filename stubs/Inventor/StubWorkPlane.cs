// Stands in for Inventor.WorkPlane: a plane through Origin spanned by the unit axes XAxis and
// YAxis (orthogonal), shown as the rectangle Min..Max in the plane's own coordinates.
namespace Inventor.Stub
{
    public class StubWorkPlane : WorkPlane
    {
        public StubWorkPlane(string name, Point origin, Point xAxis, Point yAxis, Point2d min, Point2d max, bool construction = false)
        {
            Name = name;
            Origin = origin;
            XAxis = xAxis;
            YAxis = yAxis;
            Min = min;
            Max = max;
            Construction = construction;
        }

        public string Name { get; set; }

        public bool Construction { get; }

        public Point Origin { get; }

        public Point XAxis { get; }

        public Point YAxis { get; }

        public Point2d Min { get; }

        public Point2d Max { get; }

        /// <summary>
        /// The corners of the rectangle, in model space.
        /// </summary>
        public void GetSize(out Point Point1, out Point Point2)
        {
            Point1 = ToModel(Min);
            Point2 = ToModel(Max);
        }

        public Point ToModel(Point2d point)
        {
            return new StubPoint(Origin.X + point.X * XAxis.X + point.Y * YAxis.X,
                                 Origin.Y + point.X * XAxis.Y + point.Y * YAxis.Y,
                                 Origin.Z + point.X * XAxis.Z + point.Y * YAxis.Z);
        }

        /// <summary>
        /// The point projected onto the plane, in the plane's coordinates.
        /// </summary>
        public Point2d ToPlane(Point point)
        {
            double dx = point.X - Origin.X, dy = point.Y - Origin.Y, dz = point.Z - Origin.Z;
            return new StubPoint2d(dx * XAxis.X + dy * XAxis.Y + dz * XAxis.Z, dx * YAxis.X + dy * YAxis.Y + dz * YAxis.Z);
        }
    }
}
