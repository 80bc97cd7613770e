/*
 * Non-generic root of the wrappers, so that mixed entity types can be handled through one type.
 * Its factory picks the wrapper matching an entity's runtime type. Each wrapper exposes its 2D
 * capability, transformation and report text.
 */
using AcadApp = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using PelsaVel.Mathe.Transformationen.Koordinatentransformationen;
using AutoCAD.Extensions.DatabaseServices;

namespace Helmert.Data.TransformableObjects
{
  using Point = Autodesk.AutoCAD.Geometry.Point3d;
  using Principal = Autodesk.AutoCAD.Geometry;
  using Properties;

  public abstract class TransformableObject : ITransformationResult
  {
    public abstract bool Can2dTransform { get; }
    public abstract string TransformationErrorMessage { get; }

    public abstract ITransformationResult Transform(Document doc, Principal.Matrix3d transformationMatrix, Dimensions dimension, bool uniformScale, System.Globalization.CultureInfo reportFormat);
    public abstract string ToReport(System.Globalization.CultureInfo format);
    public abstract string ToString(System.Globalization.CultureInfo format);

    /// <summary>
    /// Checks the types in a fixed order and returns the first match. Any entity type not listed
    /// yields null, which the caller has to handle.
    /// </summary>
    public static TransformableObject GetTransformable(Entity toTransform)
    {
      // Optimiert, für die Masse BlockReference.
      if (toTransform is BlockReference) return new TransformableBlockReference((BlockReference)toTransform);

      if (toTransform is Dimension) return new TransformableDimension((Dimension)toTransform);
      if (toTransform is MText) return new TransformableMText((MText)toTransform);
      if (toTransform is Arc) return new TransformableArc((Arc)toTransform);
      if (toTransform is Circle) return new TransformableCircle((Circle)toTransform);
      if (toTransform is Line) return new TransformableLine((Line)toTransform);
      if (toTransform is Xline) return new TransformableXline((Xline)toTransform);

      return null;
    }
    protected TransformableObject()
    {
    }
  }
}
