/*
 * Wraps an Xline with no overrides, so the flatness check, the Z restore and the reporting all
 * come from the generic base.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Helmert.Data.TransformableObjects
{
  public class TransformableXline : TransformableObject<Xline>
  {
    public TransformableXline(Xline xline) : base(xline)
    {
    }
  }
}
