/*
 * Checks the Helmert solvers on exact synthetic data. Five fixed source points are mapped by a
 * known scale·rotation plus shift, cut down to 2 or 3 coordinates, and passed in as pairs. Each
 * test checks the recovered scale, angles and redundancy, then maps every source through the
 * returned parameters with Apply and requires its distance to the target to stay under a
 * tolerance. The 2D test also checks that the negated parameters map the targets back, and the
 * last test expects too few pairs to give invalid parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MathNet.Numerics.LinearAlgebra;
using PelsaVel.Mathe.Algebra;
using PelsaVel.Mathe.Transformationen.Koordinatentransformationen;
using Xunit;
using H = PelsaVel.Mathe.Transformationen.Koordinatentransformationen.Helmert;

namespace Helmert.Tests
{
  public class HelmertSolverTests
  {
    /// <summary>
    /// Tests take the first count of these points, so point order decides which points each case
    /// uses.
    /// </summary>
    static readonly double[][] Src =
    {
      new[] { 100.0, 200.0, 10.0 }, new[] { 340.0, 180.0, 12.0 }, new[] { 260.0, 420.0, 15.0 },
      new[] { 80.0, 390.0, 11.0 }, new[] { 190.0, 290.0, 20.0 }
    };

    static Matrix<double> Rot(double ax, double ay, double az)
    {
      var b = Matrix<double>.Build;
      var rx = b.DenseOfRowArrays(new[] { 1, 0, 0.0 }, new[] { 0, Math.Cos(ax), -Math.Sin(ax) }, new[] { 0, Math.Sin(ax), Math.Cos(ax) });
      var ry = b.DenseOfRowArrays(new[] { Math.Cos(ay), 0, Math.Sin(ay) }, new[] { 0, 1, 0.0 }, new[] { -Math.Sin(ay), 0, Math.Cos(ay) });
      var rz = b.DenseOfRowArrays(new[] { Math.Cos(az), -Math.Sin(az), 0 }, new[] { Math.Sin(az), Math.Cos(az), 0 }, new[] { 0, 0, 1.0 });
      // The composite rotates about X first, then Y, then Z. Apply uses the same order, so the
      // residual checks pass only if the solver's angles follow this convention.
      return rz * ry * rx;
    }

    // The parameters' own model: TrafoCtr + s·R·(p − TrafoCtr) + Translation.
    static Vector<double> Apply(TransformationsParameter tp, Vector<double> p)
    {
      int n = p.Count;
      // For 2D the upper-left 2×2 block of Rz is the plane rotation by RadZ.
      var r = Rot(tp.Rotation.RadX.Radian, tp.Rotation.RadY.Radian, tp.Rotation.RadZ.Radian).SubMatrix(0, n, 0, n);
      return tp.TrafoCtr + tp.Skalierung * (r * (p - tp.TrafoCtr)) + tp.Translation;
    }

    static List<Tuple<Vector<double>, Vector<double>>> Pairs(int count, int dim, Matrix<double> sr, double[] t)
    {
      return Src.Take(count).Select(s =>
      {
        var p = Vector<double>.Build.Dense(s);
        // Targets are computed in 3D and then cut down. With a pure Z rotation, the dropped Z row
        // does not affect X and Y.
        var q = sr * p + Vector<double>.Build.Dense(t);
        return Tuple.Create(p.SubVector(0, dim), q.SubVector(0, dim));
      }).ToList();
    }

    static void AssertResiduals(TransformationsParameter tp, IEnumerable<Tuple<Vector<double>, Vector<double>>> pairs, double tol)
    {
      foreach (var pp in pairs)
        Assert.True((pp.Item2 - Apply(tp, pp.Item1)).L2Norm() < tol);
    }

    [Fact]
    public void Helmert2d_recovers_rotation_scale_and_shift()
    {
      var pairs = Pairs(5, 2, 2.0 * Rot(0, 0, 0.5), new[] { 1000.0, -500.0, 0 });

      var tp = H.helmert2dSrcCtr(pairs, true);

      Assert.True(tp.IsValid && tp.Dimension.IsD2);
      Assert.Equal(2.0, tp.Skalierung, 9);
      Assert.Equal(0.5, tp.Rotation.RadZ.Radian, 9);
      // 5 pairs × 2 coordinates = 10 observations, minus 4 unknowns (two shifts, scale, angle),
      // gives 6.
      Assert.Equal(6u, tp.Redundancy);
      AssertResiduals(tp, pairs, 1e-8);

      // The inverse maps the targets back onto the sources.
      var inv = -tp;
      Assert.True(inv.IsInverted);
      // The inverse scale is 1 / 2.0.
      Assert.Equal(0.5, inv.Skalierung, 9);
      AssertResiduals(inv, pairs.Select(p => Tuple.Create(p.Item2, p.Item1)), 1e-8);
    }

    [Fact]
    public void Helmert25d_rotates_about_Z_and_counts_five_unknowns()
    {
      var pairs = Pairs(4, 3, 1.5 * Rot(0, 0, -1.2), new[] { 50.0, 60.0, 7.0 });

      var tp = H.translateScaleRotateAxisSrcCtr(pairs, CoordinateAxis.ZAxis, true);

      Assert.True(tp.IsValid && tp.Dimension.IsD25 && ((Dimensions.D25)tp.Dimension).Item.IsZAxis);
      Assert.Equal(1.5, tp.Skalierung, 9);
      Assert.Equal(-1.2, tp.Rotation.RadZ.Radian, 9);
      AssertResiduals(tp, pairs, 1e-8);
      // 4 pairs × 3 coordinates = 12 observations, minus 5 unknowns (three shifts, scale, one
      // angle), gives 7.
      Assert.Equal(7u, tp.Redundancy);
      // Two pairs leave one redundant observation (3·2 − 5), not a wrapped-around count.
      Assert.Equal(1u, H.translateScaleRotateAxisSrcCtr(pairs.Take(2), CoordinateAxis.ZAxis, true).Redundancy);
    }

    [Fact]
    public void Helmert3d_recovers_small_rotations_and_scale()
    {
      // The angles are tiny and the scale is close to 1, so only 6 decimals and a 1e-4 residual
      // tolerance are required.
      double ax = 2e-4, ay = -3e-4, az = 5e-4, s = 1.00002;
      var pairs = Pairs(5, 3, s * Rot(ax, ay, az), new[] { 20.0, -30.0, 4.0 });

      var tp = H.helmert3dSrcCtr(pairs, true);

      Assert.True(tp.IsValid && tp.Dimension.IsD3);
      Assert.Equal(s, tp.Skalierung, 6);
      Assert.Equal(ax, tp.Rotation.RadX.Radian, 6);
      Assert.Equal(ay, tp.Rotation.RadY.Radian, 6);
      Assert.Equal(az, tp.Rotation.RadZ.Radian, 6);
      // 5 × 3 = 15 observations, minus 7 unknowns (three shifts, three angles, scale), gives 8.
      Assert.Equal(8u, tp.Redundancy);
      AssertResiduals(tp, pairs, 1e-4);
    }

    [Fact]
    public void Too_few_points_give_invalid_parameters()
    {
      var one = Pairs(1, 3, Rot(0, 0, 0), new[] { 1.0, 2.0, 3.0 });
      var two = Pairs(2, 3, Rot(0, 0, 0), new[] { 1.0, 2.0, 3.0 });

      // One 2D pair gives 2 observations for 4 unknowns. One 3D pair for the axis model gives 3
      // for 5. Two 3D pairs give 6 for 7. All three are too few.
      Assert.False(H.helmert2dSrcCtr(Pairs(1, 2, Rot(0, 0, 0), new[] { 1.0, 2.0, 0 }), true).IsValid);
      Assert.False(H.translateScaleRotateAxisSrcCtr(one, CoordinateAxis.ZAxis, true).IsValid);
      var tp = H.helmert3dSrcCtr(two, true);
      Assert.False(tp.IsValid);
      // Invalid parameters carry NaN for scale and translation rather than zeros.
      Assert.True(double.IsNaN(tp.Skalierung) && double.IsNaN(tp.Translation[2]));
    }
  }
}
