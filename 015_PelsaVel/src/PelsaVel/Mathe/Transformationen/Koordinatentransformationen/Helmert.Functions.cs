using System;
using System.Collections.Generic;
using MathNet.Numerics.LinearAlgebra;
using PelsaVel.Mathe.Algebra;

namespace PelsaVel.Mathe.Transformationen.Koordinatentransformationen
{
  public static partial class Helmert
  {
    /// <summary>
    /// 2D Helmert of the points as they are, about the origin.
    /// </summary>
    public static TransformationsParameter helmert2dOCtr(IEnumerable<Tuple<Vector<double>, Vector<double>>> points, bool scale)
    {
      if (System.Linq.Enumerable.Count(points) < 2) { return TransformationsParameter.invalidTP(2u); }
      return Helmert2dCentred(points, scale, null);
    }

    /// <summary>
    /// Translation, scale and a rotation about one coordinate axis (2.5D).
    /// </summary>
    public static TransformationsParameter translateScaleRotateAxis(IEnumerable<Tuple<Vector<double>, Vector<double>>> points, CoordinateAxis axis, bool scale)
    {
      if (System.Linq.Enumerable.Count(points) < 2) { return TransformationsParameter.invalidTP(3u); }
      return Helmert2dAxis(points, axis, scale, null);
    }
  }
}
