/*
 * Wraps a line and keeps its original start and end points. After a 2D transformation each end
 * gets its own old elevation back. The report lists old and new endpoints.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Helmert.Data.TransformableObjects
{
  using Point = Autodesk.AutoCAD.Geometry.Point3d;
  public class TransformableLine : TransformableCurve<Line>
  {
    /// <summary>
    /// Lines are always accepted for 2D, even sloped ones, because each end's Z is restored
    /// separately.
    /// </summary>
    public override bool Can2dTransform => true;

    public override string TransformationErrorMessage => string.Empty;

    public TransformableLine(Line line) : base(line)
    {
    }

    /// <summary>
    /// A line from (0, 0, 5) to (10, 0, 8) keeps Z 5 and 8 at its new XY positions; uniformScale is
    /// ignored.
    /// </summary>
    public override void RestoreZ(bool uniformScale)
    {
      Line l = this.ObjectId.GetObject(OpenMode.ForWrite);
      l.StartPoint = new Point(l.StartPoint.X, l.StartPoint.Y, OldStartPoint.Z);
      l.EndPoint = new Point(l.EndPoint.X, l.EndPoint.Y, OldEndPoint.Z);
    }
    public override string ToString(System.Globalization.CultureInfo format)
    {
      Line l = ObjectId.GetObject(OpenMode.ForRead);
      return "Line: Start Point: " + l.StartPoint.ToString(format) + "; End Point: " + l.EndPoint.ToString(format);
    }
    public override string ToReport(System.Globalization.CultureInfo format)
    {
      Line l = ObjectId.GetObject(OpenMode.ForRead);

      // The report takes the form "Line: oldStart-oldEnd -> newStart-newEnd".
      return this.ToReport("Line", OldStartPoint.ToString(format) + "-" + OldEndPoint.ToString(format), l.StartPoint.ToString(format) + "-" + l.EndPoint.ToString(format));
    }
  }
}
