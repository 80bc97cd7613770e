/*
 * Wraps an AutoCAD circle the same way the arc wrapper does. The centre is captured at
 * construction for restoring elevation and for reporting. 2D transformation is refused unless the
 * circle's normal is parallel to the Z axis.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Helmert.Data.TransformableObjects
{
  using Point = Autodesk.AutoCAD.Geometry.Point3d;
  public class TransformableCircle : TransformableCurve<Circle>
  {
    public override bool Can2dTransform => this.ObjectId.GetObject(OpenMode.ForRead).Normal.IsParallelTo(Vector3d.ZAxis);
    public Point OldCenter { get; }
    public Point CurrentCenter => ObjectId.GetObject(OpenMode.ForRead).Center;
    public TransformableCircle(Circle circle) : base(circle)
    {
      this.OldCenter = circle.Center;
    }
    public override ITransformationResult Transform(Document doc, Matrix3d transformationMatrix, PelsaVel.Mathe.Transformationen.Koordinatentransformationen.Dimensions dimension, bool uniformScale, System.Globalization.CultureInfo reportFormat)
    {
      // Uses the same normal test as Can2dTransform. For D2 with a tilted circle, the exception
      // goes straight to the caller instead of becoming a TransformationError.
      if (!(dimension.IsD2) || this.ObjectId.GetObject(OpenMode.ForRead).Normal.IsParallelTo(Vector3d.ZAxis))
      {
        return base.Transform(doc, transformationMatrix, dimension, uniformScale, reportFormat);
      }
      else
      {
        throw new System.InvalidOperationException("Circle not horizontal.");
      }
    }
    /// <summary>
    /// Puts the old centre Z back while keeping the transformed X and Y; radius and uniformScale
    /// are not touched.
    /// </summary>
    public override void RestoreZ(bool uniformScale)
    {
      Circle c = ObjectId.GetObject(OpenMode.ForWrite);
      c.Center = new Point(c.Center.X, c.Center.Y, OldCenter.Z);
    }
    public override string ToString(System.Globalization.CultureInfo format)
    {
      Circle c = ObjectId.GetObject(OpenMode.ForRead);
      return "Circle: Center: " + c.Center.ToString(format) + "; Radius: " + c.Radius.ToString(format);
    }
    public override string ToReport(System.Globalization.CultureInfo format)
    {
      return this.ToReport("Circle", this.OldCenter.ToString(format), this.ObjectId.GetObject(OpenMode.ForRead).Center.ToString(format));
    }
  }
}
