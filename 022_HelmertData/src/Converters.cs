/*
 * Connects the Helmert library's parameters and vectors to AutoCAD geometry. It builds rotation,
 * scale and combined transformation matrices that all pivot on the transformation centre. It also
 * converts point pairs into library input vectors, and maps library vectors of any length onto
 * Point3d or Vector3d.
 */
using Autodesk.AutoCAD.Geometry;
using PelsaVel.Mathe.Transformationen.Koordinatentransformationen;
using MathNet.Numerics.LinearAlgebra;
using MathNet.Numerics.LinearAlgebra.Double;
using System;
using Helmert.Data.Points;

namespace Helmert.Data
{
  using Point = Point3d;
  public static class Converters
  {
    public static Matrix3d GetRotationMatrix(this TransformationsParameter tp)
    {
      Point ctr = tp.TrafoCtr.ToPoint3d();
      if (tp.Dimension.IsD2)
      {
        return Matrix3d.Rotation(tp.Rotation.RadZ.Radian, Vector3d.ZAxis, ctr);
      }
      else if (tp.Dimension.IsD25)
      {
        // Only a 2.5D dimension about the Z axis is supported; any other axis throws
        // NotSupportedException.
        if (((Dimensions.D25)tp.Dimension).Item.IsZAxis)
        {
          return Matrix3d.Rotation(tp.Rotation.RadZ.Radian, Vector3d.ZAxis, ctr);
        }
        else
        {
          throw new NotSupportedException();
        }
      }
      else if (tp.Dimension.IsD3)
      {
        // Because matrices are combined so that the right-hand factor acts first, a point is
        // rotated about X, then Y, then Z, all about the same centre.
        return Matrix3d.Rotation(tp.Rotation.RadZ.Radian, Vector3d.ZAxis, ctr) * Matrix3d.Rotation(tp.Rotation.RadY.Radian, Vector3d.YAxis, ctr) * Matrix3d.Rotation(tp.Rotation.RadX.Radian, Vector3d.XAxis, ctr);
      }
      else
      {
        throw new ArgumentException("Dimension undefined", nameof(tp));
      }
    }
    public static Matrix3d GetScaleMatrix(this TransformationsParameter tp)
    {
      return Matrix3d.Scaling(tp.Skalierung, tp.TrafoCtr.ToPoint3d());
    }
    public static Matrix3d GetTransformationMatrix(this TransformationsParameter tp)
    {
      // Applied to an entity, this rotates it about the centre, then scales it about that centre,
      // and finally displaces it by the translation.
      return Matrix3d.Displacement(tp.Translation.ToVector3d()) * tp.GetScaleMatrix() * tp.GetRotationMatrix();
    }
    /// <summary>
    /// D2 takes only X and Y of each location, so Z never enters a plane fit. Every other dimension
    /// takes X, Y and Z.
    /// </summary>
    public static Tuple<Vector<double>, Vector<double>> ToHelmertInput(this PointPair pp, Dimensions dimensions)
    {
      if (dimensions.IsD2)
      {
        return new Tuple<Vector<double>, Vector<double>>(
          new DenseVector(new double[] { pp.Source.Location.X, pp.Source.Location.Y }),
          new DenseVector(new double[] { pp.Target.Location.X, pp.Target.Location.Y }));
      }
      else
      {
        return new Tuple<Vector<double>, Vector<double>>(
          new DenseVector(new double[] { pp.Source.Location.X, pp.Source.Location.Y, pp.Source.Location.Z }),
          new DenseVector(new double[] { pp.Target.Location.X, pp.Target.Location.Y, pp.Target.Location.Z }));
      }
    }
    /// <summary>
    /// Length 0 gives the origin, and length 1 puts the single value on Z. Length 2 fills X and Y
    /// with Z = 0, so [5, 7] becomes (5, 7, 0). Longer vectors use their first three entries and
    /// ignore the rest.
    /// </summary>
    public static Point ToPoint3d(this Vector<double> v)
    {
      switch (v.Count)
      {
        case 0:
          return new Point();
        case 1:
          return new Point(0, 0, v[0]);
        case 2:
          return new Point(v[0], v[1], 0);
        default:
          return new Point(v[0], v[1], v[2]);
      }
    }
    /// <summary>
    /// Uses the same length rules as ToPoint3d, but produces a displacement vector.
    /// </summary>
    public static Vector3d ToVector3d(this Vector<double> v)
    {
      switch (v.Count)
      {
        case 0:
          return new Vector3d();
        case 1:
          return new Vector3d(0, 0, v[0]);
        case 2:
          return new Vector3d(v[0], v[1], 0);
        default:
          return new Vector3d(v[0], v[1], v[2]);
      }
    }
  }
}
