/*
 * Wraps multiline text and stores its location before transformation for restoring elevation and
 * reporting. A 2D transformation is refused when the text's normal is not parallel to the Z axis.
 * The report includes the text content.
 */
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;

namespace Helmert.Data.TransformableObjects
{
  using Point = Autodesk.AutoCAD.Geometry.Point3d;
  public class TransformableMText : TransformableObject<MText>
  {
    /// <summary>
    /// Reports true regardless of orientation. The normal is actually checked in Transform, so
    /// callers that only read this property accept tilted text.
    /// </summary>
    public override bool Can2dTransform => true;
    public override string TransformationErrorMessage => string.Empty;
    public Point OldLocation { get; }
    public TransformableMText(MText mText) : base(mText)
    {
      this.OldLocation = mText.Location;
    }
    public override ITransformationResult Transform(Document doc, Matrix3d transformationMatrix, PelsaVel.Mathe.Transformationen.Koordinatentransformationen.Dimensions dimension, bool uniformScale, System.Globalization.CultureInfo reportFormat)
    {
      // A tilted MText under D2 throws here, before the base method, so the exception is not
      // caught there.
      if (!(dimension.IsD2) || ObjectId.GetObject(OpenMode.ForRead).Normal.IsParallelTo(Vector3d.ZAxis))
      {
        return base.Transform(doc, transformationMatrix, dimension, uniformScale, reportFormat);
      }
      else
      {
        throw new System.InvalidOperationException("MText not horizontal.");
      }
    }
    /// <summary>
    /// Keeps the transformed X and Y and restores only the old Z of the insertion location.
    /// </summary>
    public override void RestoreZ(bool uniformScale)
    {
      MText m = ObjectId.GetObject(OpenMode.ForWrite);
      m.Location = new Point(m.Location.X, m.Location.Y, OldLocation.Z);
    }
    /// <summary>
    /// Shows the text content itself, so error lines identify which MText failed.
    /// </summary>
    public override string ToString(System.Globalization.CultureInfo format) => "MText: " + ObjectId.GetObject(OpenMode.ForRead).Text;
    public override string ToReport(System.Globalization.CultureInfo format)
    {
      MText m = ObjectId.GetObject(OpenMode.ForRead);

      return ToReport("MText (" + m.Text + ")", OldLocation.ToString(format), m.Location.ToString(format));
    }
  }
}
