/*
 * Generic base for wrapped entities. It keeps a typed ObjectId rather than the entity and reopens
 * the entity by id for every read or write. It also stores the lower corner of the entity's
 * extents at construction. Transform applies the matrix and, for 2D, calls the subclass's RestoreZ
 * to bring back the elevation. AutoCAD and InvalidOperationException failures are written to the
 * command line and returned as TransformationError rather than thrown. Subclasses replace the
 * flatness test, the Z restore and the text methods with entity-specific data.
 */
using System;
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

  public abstract class TransformableObject<T> : TransformableObject where T : Entity
  {
    /// <summary>
    /// Holding only the id means the wrapper can outlive the transaction that produced the entity;
    /// each access opens it again.
    /// </summary>
    public ObjectId<T> ObjectId { get; }

    /// <summary>
    /// Minimum extents point at construction, or null when the entity had null extents.
    /// </summary>
    private readonly Point? c;
    public override bool Can2dTransform
    {
      get
      {
        Entity e = ObjectId.GetObject(OpenMode.ForRead);
        // Flat when the extents have the same minimum and maximum Z. For example, an entity lying
        // entirely at Z = 3 passes, while one spanning Z 0 to 2 does not.
        return e.GeometricExtents.MinPoint.Z == e.GeometricExtents.MaxPoint.Z;
      }
    }
    public override string TransformationErrorMessage => Resources.errNot2d;
    public Point? OldMinPoint => c;

    public TransformableObject(T entity)
    {
      ObjectId = (ObjectId<T>)entity.ObjectId;
      try
      {
        c = entity.GeometricExtents.MinPoint;
      }
      catch (Autodesk.AutoCAD.Runtime.Exception ex)
      {
        // Only NullExtents is tolerated; any other AutoCAD error aborts construction. With null
        // here, OldMinPoint.Value later throws InvalidOperationException.
        if (ex.ErrorStatus == Autodesk.AutoCAD.Runtime.ErrorStatus.NullExtents)
          c = null;
        else
          throw;
      }
    }
    public static System.Globalization.CultureInfo GetReportFormat(int numberDecimalDigits)
    {
      // Changes the number format of a copy, so the current UI culture stays as it was.
      System.Globalization.CultureInfo result = (System.Globalization.CultureInfo)System.Globalization.CultureInfo.CurrentUICulture.Clone();
      // For example, GetReportFormat(3) gives a culture whose number formats use three decimal
      // places.
      result.NumberFormat.NumberDecimalDigits = numberDecimalDigits;
      return result;
    }
    public virtual void RestoreZ(bool uniformScale)
    {
      TransactionHelper.Check("RestoreZ");

      // Throws NotSupportedException only when the entity is not flat and the scale is not
      // uniform. That exception type is not caught by Transform, so it reaches the caller.
      if (!this.Can2dTransform & !uniformScale)
      {
        throw new NotSupportedException("Restoration of Elevation is not supported on Entity " + this.ToString());
      }
      else
      {
        T e = ObjectId.GetObject(OpenMode.ForWrite);
        // Shifts the whole entity vertically by old minimum Z minus current minimum Z. If the old
        // value was 10 and the current one is 12.5, it moves by −2.5; X and Y are untouched.
        e.TransformBy(Principal.Matrix3d.Displacement(new Principal.Vector3d(0, 0, this.OldMinPoint.Value.Z - e.GeometricExtents.MinPoint.Z)));
      }
    }
    /// <summary>
    /// On success the wrapper itself is the result. Both failure kinds are handled the same way.
    /// </summary>
    public override ITransformationResult Transform(Document doc, Principal.Matrix3d transformationMatrix, Dimensions dimension, bool uniformScale, System.Globalization.CultureInfo reportFormat)
    {
      //// Transformieren.
      Entity e = ObjectId.GetObject(OpenMode.ForWrite);
      try
      {
        e.TransformBy(transformationMatrix);

        // Only D2 puts the elevation back. In D25 and D3 the transformed Z stays. RestoreZ is
        // virtual, so the subclass's version runs.
        if (dimension.IsD2)
        {
          this.RestoreZ(uniformScale);
        }

        // A RestoreZ failure raised as an AutoCAD or InvalidOperationException falls into the
        // catch blocks below and is turned into a TransformationError.
        return this;
      }
      catch (Autodesk.AutoCAD.Runtime.Exception ex)
      {
        const string msg1 = "! nicht transformiert (";
        const string msg2 = ") : ";

        string ret = msg1 + ex.Message + msg2 + this.ToString(reportFormat);

        doc.Editor.WriteMessage(ret);
        // Constructing the error writes its message to the current document's editor as well.
        return new TransformationError(this.ToString(reportFormat) + ": " + ex.Message);
      }
      catch (InvalidOperationException ex2)
      {
        const string msg1 = "! nicht transformiert (";
        const string msg2 = ") : ";

        string ret = msg1 + ex2.Message + msg2 + this.ToString(reportFormat);

        doc.Editor.WriteMessage(ret);
        return new TransformationError(this.ToString(reportFormat) + ": " + ex2.Message);
      }
    }
    /// <summary>
    /// Default description is only the runtime type name of the stored entity.
    /// </summary>
    public override string ToString(System.Globalization.CultureInfo format) => ObjectId.GetObject(OpenMode.ForRead).GetType().Name;
    public override string ToReport(System.Globalization.CultureInfo format)
    {
      T e = ObjectId.GetObject(OpenMode.ForWrite);

      // The report takes the form "Type: oldMin -> currentMin". It needs non-null extents captured
      // at construction.
      return e.GetType().Name + ": " + OldMinPoint.Value.ToString(format) + " -> " + e.GeometricExtents.MinPoint.ToString(format);
    }
    /// <summary>
    /// Shared report layout for subclasses: "name: from -&gt; to".
    /// </summary>
    protected string ToReport(string name, string from, string to)
    {
      return name + ": " + from + " -> " + to;
    }
  }
}
