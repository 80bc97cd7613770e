// Stands in for Inventor.SketchLines: the lines of a sketch, each as its two end points.
using System.Collections.Generic;

namespace Inventor.Stub
{
    public class StubSketchLines : SketchLines
    {
        public List<Point2d[]> Lines { get; } = new List<Point2d[]>();

        public object AddByTwoPoints(object StartPoint, object EndPoint)
        {
            var line = new[] { (Point2d)StartPoint, (Point2d)EndPoint };
            Lines.Add(line);
            return line;
        }
    }
}
