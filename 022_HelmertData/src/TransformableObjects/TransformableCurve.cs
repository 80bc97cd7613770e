/*
 * Base for curve wrappers. It captures the start and end points at construction, before any
 * transformation. TransformableLine uses them to restore elevation and to report old geometry.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Helmert.Data.TransformableObjects
{
  using Point = Autodesk.AutoCAD.Geometry.Point3d;
  /// <summary>
  /// Constructor order matters: the base records ObjectId and extents, then the end points are read
  /// from the same unmodified entity.
  /// </summary>
  public abstract class TransformableCurve<T> : TransformableObject<T> where T : Curve
  {
    public Point OldStartPoint { get; }
    public Point OldEndPoint { get; }
    public TransformableCurve(T entity) : base(entity)
    {
      OldStartPoint = entity.StartPoint;
      OldEndPoint = entity.EndPoint;
    }
  }
}
