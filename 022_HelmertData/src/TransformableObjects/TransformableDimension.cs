/*
 * Wraps a dimension entity and declares it always plane-transformable, skipping the base extents
 * flatness check.
 */
using Autodesk.AutoCAD.DatabaseServices;

namespace Helmert.Data.TransformableObjects
{
  public class TransformableDimension : TransformableObject<Dimension>
  {
    public override bool Can2dTransform => true;
    public TransformableDimension(Dimension d) : base(d) { }
  }
}
