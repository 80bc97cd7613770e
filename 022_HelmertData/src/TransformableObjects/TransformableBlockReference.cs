/*
 * Wraps a block reference. Its insertion position is kept from before the transformation so that
 * elevation can be restored and the report can show the old and new positions.
 */
using Autodesk.AutoCAD.DatabaseServices;

namespace Helmert.Data.TransformableObjects
{
  using Point = Autodesk.AutoCAD.Geometry.Point3d;
  public class TransformableBlockReference : TransformableObject<BlockReference>
  {
    /// <summary>
    /// Always 2D-capable with an empty error message, so the generic extents-based flatness check
    /// is never evaluated for blocks.
    /// </summary>
    public override bool Can2dTransform => true;
    public override string TransformationErrorMessage => string.Empty;
    public Point OldPosition { get; }
    public TransformableBlockReference(BlockReference bref) : base(bref)
    {
      OldPosition = bref.Position;
    }
    /// <summary>
    /// Resets only the insertion point's Z to its old value, ignoring uniformScale and the block's
    /// extents.
    /// </summary>
    public override void RestoreZ(bool uniformScale)
    {
      BlockReference bref = ObjectId.GetObject(OpenMode.ForWrite);
      bref.Position = new Point(bref.Position.X, bref.Position.Y, OldPosition.Z);
    }
    /// <summary>
    /// Overrides the parameterless ToString. Error messages built by the base Transform call
    /// ToString(format), so they still show the type name.
    /// </summary>
    public override string ToString() => "BlockReference: " + ObjectId.GetObject(OpenMode.ForRead).Name;
    public override string ToReport(System.Globalization.CultureInfo format)
    {
      BlockReference bref = ObjectId.GetObject(OpenMode.ForRead);

      return ToReport("BlockReference (" + bref.Name + ")", this.OldPosition.ToString(format), bref.Position.ToString(format));
    }
  }
}
