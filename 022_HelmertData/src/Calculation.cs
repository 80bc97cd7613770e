/*
 * Computes Helmert transformation parameters from a set of point pairs. Each pair is turned into a
 * source/target vector tuple for the requested dimension. The work is then handed to the matching
 * library routine: 2D, 2.5D about the Z axis, or 3D. For 2D and 2.5D, the library result is
 * rebuilt with a recomputed unsigned count and a fixed dimension value. The 3D result is returned
 * as the library produced it.
 */
using PelsaVel.Mathe.Algebra;
using PelsaVel.Mathe.Transformationen.Koordinatentransformationen;
using Helmert.Data.Points;
using MathNet.Numerics.LinearAlgebra;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Helmert.Data
{
  public static class Calculation
  {
    public static TransformationsParameter CalculateHelmertTp(this IEnumerable<PointPair> pointPairs, Dimensions dim, bool scale)
    {
      // The projection is lazy, so the pairs are converted only when the library routine
      // enumerates them. In 2D only X and Y go in; in the other dimensions X, Y and Z do.
      IEnumerable<Tuple<Vector<double>, Vector<double>>> selected = pointPairs.Select(e => e.ToHelmertInput(dim));

      if (dim.IsD2)
      {
        TransformationsParameter tp = PelsaVel.Mathe.Transformationen.Koordinatentransformationen.Helmert.helmert2dSrcCtr(selected, scale);
        // The unsigned argument is max(2·pairs + pairs using height − 5, 0) when the fit is valid,
        // and 0 otherwise. For example, 4 pairs with 1 using height gives 8 + 1 − 5 = 4. Two pairs
        // with none using height gives max(−1, 0) = 0.
        return new TransformationsParameter(tp.Translation, tp.SrcPt, tp.TgtPt, tp.Skalierung, tp.Rotation, tp.TrafoCtr, tp.IsInverted, (uint)(tp.IsValid ? Math.Max(pointPairs.Count() * 2 + pointPairs.Where(pp => pp.UseHeight).Count() - 5, 0) : 0), Dimensions.D2, tp.IsValid, tp.DoScale);
      }
      else if (dim.IsD25)
      {
        TransformationsParameter tp = PelsaVel.Mathe.Transformationen.Koordinatentransformationen.Helmert.translateScaleRotateAxisSrcCtr(selected, CoordinateAxis.ZAxis, scale);
        return new TransformationsParameter(tp.Translation, tp.SrcPt, tp.TgtPt, tp.Skalierung, tp.Rotation, tp.TrafoCtr, tp.IsInverted, (uint)(tp.IsValid ? Math.Max(pointPairs.Count() * 2 + pointPairs.Where(pp => pp.UseHeight).Count() - 5, 0) : 0), Dimensions.NewD25(CoordinateAxis.ZAxis), tp.IsValid, tp.DoScale);
      }
      // A plain if is enough here, because the 2D and 2.5D branches above both return.
      if (dim.IsD3)
      {
        return PelsaVel.Mathe.Transformationen.Koordinatentransformationen.Helmert.helmert3dSrcCtr(selected, scale);
      }
      else
      {
        // Reached for any dimension that is none of D2, D25 or D3.
        throw new ArgumentException("Must be either D2 or D25 or D3", nameof(dim));
      }
    }
  }
}
