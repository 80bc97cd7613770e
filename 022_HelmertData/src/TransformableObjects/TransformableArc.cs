/*
 * Wraps an AutoCAD arc for transformation. Its centre is recorded before any change, so a 2D
 * transformation can put the original elevation back. The report can then show the old and new
 * centres. Plane transformation is refused when the arc's normal is not parallel to the Z axis.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Helmert.Data.TransformableObjects
{
  using Point = Autodesk.AutoCAD.Geometry.Point3d;
  public class TransformableArc : TransformableCurve<Arc>
  {
    /// <summary>
    /// The arc is reopened from the database on each read, so the check reflects its current
    /// normal.
    /// </summary>
    public override bool Can2dTransform => this.ObjectId.GetObject(OpenMode.ForRead).Normal.IsParallelTo(Vector3d.ZAxis);
    public Point OldCenter { get; }
    public Point CurrentCenter => ObjectId.GetObject(OpenMode.ForRead).Center;
    public TransformableArc(Arc arc) : base(arc)
    {
      this.OldCenter = arc.Center;
    }
    public override ITransformationResult Transform(Document doc, Matrix3d transformationMatrix, PelsaVel.Mathe.Transformationen.Koordinatentransformationen.Dimensions dimension, bool uniformScale, System.Globalization.CultureInfo reportFormat)
    {
      // 2.5D and 3D always pass. 2D passes only for a horizontal arc. The exception here is thrown
      // before the base method runs, so the base catch blocks do not turn it into a
      // TransformationError; it reaches the caller.
      if (!(dimension.IsD2) || this.Can2dTransform)
      {
        return base.Transform(doc, transformationMatrix, dimension, uniformScale, reportFormat);
      }
      else
      {
        throw new System.InvalidOperationException("Arc not horizontal.");
      }
    }
    /// <summary>
    /// Only Z of the centre is reset. The X and Y produced by the transformation stay, and
    /// uniformScale is not used.
    /// </summary>
    public override void RestoreZ(bool uniformScale)
    {
      Arc c = ObjectId.GetObject(OpenMode.ForWrite);
      c.Center = new Point(c.Center.X, c.Center.Y, OldCenter.Z);
    }
    public override string ToString(System.Globalization.CultureInfo format)
    {
      Arc a = ObjectId.GetObject(OpenMode.ForRead);
      return "Arc: Center: " + a.Center.ToString(format) + "; Radius: " + a.Radius.ToString(format) + "; Start Angle: " + new PelsaVel.Mathe.GrundElemente.Angle(a.StartAngle).Degree.ToString(format) + "°; End Angle: " + new PelsaVel.Mathe.GrundElemente.Angle(a.EndAngle).Degree.ToString(format) + "°";
    }
    public override string ToReport(System.Globalization.CultureInfo format)
    {
      // Old centre is the one captured in the constructor; new centre is read from the database
      // now.
      return this.ToReport("Arc", this.OldCenter.ToString(format), this.ObjectId.GetObject(OpenMode.ForRead).Center.ToString(format));
    }
  }
}
