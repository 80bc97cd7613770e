/*
 * Fits Helmert (similarity) transformations between paired source and target points by linear
 * least squares, and measures how far one 2D pair misses a given 2D transformation. Each fit
 * averages both sides into centroids, builds an overdetermined linear system with two or three
 * rows per pair, and solves it with a thin QR factorisation. It then packs the result into a
 * TransformationsParameter together with the centroids, the redundancy (equations minus unknowns)
 * and a dimension tag. The SrcCtr variants shift both sides by the source centroid and delegate,
 * and the axis variants project 3D pairs onto a plane, fit in 2D and put the angle in that axis's
 * slot. Inputs are enumerated several times, so each pass over the sequence must yield the same
 * pairs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using MathNet.Numerics.LinearAlgebra;
using MathNet.Numerics.LinearAlgebra.Double;
using PelsaVel.Mathe.Algebra;
using PelsaVel.Mathe.GrundElemente;
using static Microsoft.FSharp.Core.ExtraTopLevelOperators;
using static Microsoft.FSharp.Collections.SeqModule;

namespace PelsaVel.Mathe.Transformationen.Koordinatentransformationen
{
  public static partial class Helmert
  {
    /// <summary>
    /// Solves X = tx + a·x − b·y, Y = ty + b·x + a·y for (tx, ty, a, b) and turns a and b into one
    /// scale and one angle about the third axis. Scale is always estimated; the scale flag is only
    /// stored in the result.
    /// </summary>
    internal static TransformationsParameter Helmert2dCentred(System.Collections.Generic.IEnumerable<Tuple<Vector<double>, Vector<double>>> points, bool scale, Unit unitVar)
    {
      // The vector length comes from the first pair, and First() throws on an empty sequence.
      int dimensions = points.First().Item1.Count;
      // The seed is a pair of zero vectors, each pair is added in, and the result selector divides
      // both sums by the count. Every vector must have the same length as the first one for the
      // additions to work.
      Tuple<Vector<double>, Vector<double>> punktSchwerpunkt = System.Linq.Enumerable.Aggregate(points, new Tuple<Vector<double>, Vector<double>>(new DenseVector(dimensions), new DenseVector(dimensions)), (acc, x) => new Tuple<Vector<double>, Vector<double>>(acc.Item1 + x.Item1, acc.Item2 + x.Item2), acc => new Tuple<Vector<double>, Vector<double>>(acc.Item1.Divide(points.Count()), acc.Item2.Divide(points.Count())));

      Vector<double> zielSchwerpunkt = punktSchwerpunkt.Item2;
      Vector<double> quellSchwerpunkt = punktSchwerpunkt.Item1;

      // There are two equations per pair (X and Y) and four unknowns, so n pairs give a 2n × 4
      // system.
      DenseVector zielVektorÜberbestimmt = new DenseVector(points.Count() * 2);
      DenseMatrix quellMatrixÜberbestimmt = new DenseMatrix(points.Count() * 2, 4);

      // Each index writes only rows 2·i and 2·i+1 and entries 2·i and 2·i+1, so no two iterations
      // touch the same cell. ElementAt may walk the sequence again for every index.
      ParallelLoopResult result = System.Threading.Tasks.Parallel.For(0, points.Count(), obj =>
      {
        Tuple<Vector<double>, Vector<double>> point = points.ElementAt(obj);
        Vector<double> zielPoint = point.Item2;
        Vector<double> quellPoint = point.Item1;
        zielVektorÜberbestimmt[(2 * obj)] = zielPoint[0];
        zielVektorÜberbestimmt[(2 * obj) + 1] = zielPoint[1];

        // Worked example: source (1, 0) with target (0, 2) and no translation fits a = 0, b = 2.
        quellMatrixÜberbestimmt.SetRow((2 * obj), new double[] { 1, 0, quellPoint[0], -quellPoint[1] });
        quellMatrixÜberbestimmt.SetRow((2 * obj) + 1, new double[] { 0, 1, quellPoint[1], quellPoint[0] });
      });

      // Thin QR gives the least-squares solution of the overdetermined system; with exactly two
      // distinct pairs the system is square and is matched exactly.
      Vector<double> lö = quellMatrixÜberbestimmt.QR(MathNet.Numerics.LinearAlgebra.Factorization.QRMethod.Thin).Solve(zielVektorÜberbestimmt);

      // Scale is sqrt(a² + b²) and the angle is atan2(b, a). For a = 0, b = 2 this gives scale 2
      // and angle π/2. The redundancy is 2n − 4, so two pairs leave 0.
      return new TransformationsParameter(
       new DenseVector(new double[] { lö[0], lö[1] }),
       quellSchwerpunkt,
       zielSchwerpunkt,
       Math.Sqrt((lö[2] * lö[2]) + (lö[3] * lö[3])),
       new Rotation(new Angle(0), new Angle(0), new Angle(Math.Atan2(lö[3], lö[2]))),
       new DenseVector(new double[] { 0, 0 }),
       false,
       (((uint)(points.Count() * 2)) - 4u),
       Dimensions.D2,
       true,
       scale
       );
    }

    /// <summary>
    /// Fits a 2D similarity whose rotation and scale pivot on the source centroid. Only the first
    /// two components of each point enter the fit.
    /// </summary>
    public static TransformationsParameter helmert2dSrcCtr(IEnumerable<Tuple<Vector<double>, Vector<double>>> points, bool scale)
    {
      // One pair cannot fix rotation and scale, so anything below two pairs returns the invalid
      // marker built from 2u.
      if (System.Linq.Enumerable.Count(points) < 2) { return TransformationsParameter.invalidTP(2u); }
      int dimensions = points.First().Item1.Count;
      // Each vector is cut to the length of the first source vector before summing.
      Tuple<Vector<double>, Vector<double>> punktSchwerpunkt = System.Linq.Enumerable.Aggregate(points, new Tuple<Vector<double>, Vector<double>>(new DenseVector(dimensions), new DenseVector(dimensions)), (acc, x) => new Tuple<Vector<double>, Vector<double>>(acc.Item1 + x.Item1.SubVector(0, dimensions), acc.Item2 + x.Item2.SubVector(0, dimensions)), acc => new Tuple<Vector<double>, Vector<double>>(acc.Item1.Divide(points.Count()), acc.Item2.Divide(points.Count())));

      Vector<double> zielSchwerpunkt = punktSchwerpunkt.Item2;
      Vector<double> quellSchwerpunkt = punktSchwerpunkt.Item1;

      Vector<double> src2d = quellSchwerpunkt.SubVector(0, 2);
      // Both source and target are shifted by the same source centroid. This keeps the offset
      // between them intact while moving the rotation and scale pivot to the origin of the fitted
      // frame.
      TransformationsParameter U = helmert2dOCtr(System.Linq.Enumerable.Select(points, x => new Tuple<Vector<double>, Vector<double>>(x.Item1.SubVector(0, 2) - src2d, x.Item2.SubVector(0, 2) - src2d)), scale);

      // The fitted scale (bq) is used only when bp is set; otherwise 1.0 is stored. The 2D source
      // centroid is passed both as the source centroid and in the pivot slot.
      return new TransformationsParameter(U.bm,
                                          src2d,
                                          zielSchwerpunkt.SubVector(0, 2),
                                          U.bp ? U.bq : 1.0,
                                          U.br,
                                          src2d,
                                          false,
                                          ((uint)(points.Count() * 2)) - 4u,
                                          Dimensions.D2,
                                          true,
                                          scale);
    }

    /// <summary>
    /// Fits a rotation about one coordinate axis, plus scale, from 3D pairs. It projects them onto
    /// the plane perpendicular to that axis and reuses the 2D fits. The translation is not taken
    /// from the 2D fit but from the difference of the full 3D centroids.
    /// </summary>
    internal static TransformationsParameter Helmert2dAxis(System.Collections.Generic.IEnumerable<Tuple<Vector<double>, Vector<double>>> points, CoordinateAxis axis, bool scale, Unit unitVar)
    {
      switch (axis.Tag)
      {
        case CoordinateAxis.Tags.Y:
          {
            // The rotation about Y is fitted in the (z, x) plane. This order keeps the same
            // turning sense as (y, z) for X and (x, y) for Z, following the cyclic order x → y →
            // z.
            TransformationsParameter U_xz = helmert2dSrcCtr(System.Linq.Enumerable.Select(points, x => new Tuple<Vector<double>, Vector<double>>(new DenseVector(new double[] { x.Item1[2], x.Item1[0] }), new DenseVector(new double[] { x.Item2[2], x.Item2[0] }))), scale);

            // The 3D centroids need every vector to have exactly three components.
            Tuple<Vector<double>, Vector<double>> punktSchwerpunkt = System.Linq.Enumerable.Aggregate(points, new Tuple<Vector<double>, Vector<double>>(new DenseVector(3), new DenseVector(3)), (acc, x) => new Tuple<Vector<double>, Vector<double>>(acc.Item1 + x.Item1, acc.Item2 + x.Item2), acc => new Tuple<Vector<double>, Vector<double>>(acc.Item1.Divide(points.Count()), acc.Item2.Divide(points.Count())));
            Vector<double> zielSchwerpunkt = punktSchwerpunkt.Item2;
            Vector<double> quellSchwerpunkt = punktSchwerpunkt.Item1;
            // The translation is the target centroid minus the source centroid, so Z offsets are
            // carried over even though the fit only sees the projected plane.
            Vector<double> translationVector = zielSchwerpunkt - quellSchwerpunkt;

            // The angle goes into the second rotation slot. The redundancy is 3n − 5 (three
            // equations per pair; three translations, scale and one angle), so four pairs give 7.
            return new TransformationsParameter(translationVector,
                                                quellSchwerpunkt,
                                                zielSchwerpunkt,
                                                U_xz.bp ? U_xz.bq : 1.0,
                                                new Rotation(new Angle(0), U_xz.br.bk, new Angle(0)),
                                                quellSchwerpunkt,
                                                false,
                                                ((uint)(points.Count() * 3)) - 5u,
                                                Dimensions.NewD25(axis),
                                                true,
                                                scale);
          }

        case CoordinateAxis.Tags.Z:
          {
            // This branch calls helmert2dOCtr directly with the raw x and y components. Neither
            // the centring step nor the two-pair check of helmert2dSrcCtr happens here.
            TransformationsParameter U_xy = helmert2dOCtr(System.Linq.Enumerable.Select(points, x => new Tuple<Vector<double>, Vector<double>>(x.Item1.SubVector(0, 2), x.Item2.SubVector(0, 2))), scale);

            Tuple<Vector<double>, Vector<double>> punktSchwerpunkt = System.Linq.Enumerable.Aggregate(points, new Tuple<Vector<double>, Vector<double>>(new DenseVector(3), new DenseVector(3)), (acc, x) => new Tuple<Vector<double>, Vector<double>>(acc.Item1 + x.Item1, acc.Item2 + x.Item2), acc => new Tuple<Vector<double>, Vector<double>>(acc.Item1.Divide(points.Count()), acc.Item2.Divide(points.Count())));
            Vector<double> zielSchwerpunkt = punktSchwerpunkt.Item2;
            Vector<double> quellSchwerpunkt = punktSchwerpunkt.Item1;
            Vector<double> translationVector = zielSchwerpunkt - quellSchwerpunkt;

            return new TransformationsParameter(translationVector,
                                                quellSchwerpunkt,
                                                zielSchwerpunkt,
                                                U_xy.bp ? U_xy.bq : 1.0,
                                                new Rotation(new Angle(0), new Angle(0), U_xy.br.bk),
                                                quellSchwerpunkt,
                                                false,
                                                ((uint)(points.Count() * 3)) - 5u,
                                                Dimensions.NewD25(axis),
                                                true,
                                                scale);
          }

        // X and any other tag fall through to a fit in the (y, z) plane, with the angle in the
        // first rotation slot.
        case CoordinateAxis.Tags.X:
        default:
          {
            TransformationsParameter U_yz = helmert2dSrcCtr(System.Linq.Enumerable.Select(points, x => new Tuple<Vector<double>, Vector<double>>(new DenseVector(new double[] { x.Item1[1], x.Item1[2] }), new DenseVector(new double[] { x.Item2[1], x.Item2[2] }))), scale);

            Tuple<Vector<double>, Vector<double>> punktSchwerpunkt = System.Linq.Enumerable.Aggregate(points, new Tuple<Vector<double>, Vector<double>>(new DenseVector(3), new DenseVector(3)), (acc, x) => new Tuple<Vector<double>, Vector<double>>(acc.Item1 + x.Item1, acc.Item2 + x.Item2), acc => new Tuple<Vector<double>, Vector<double>>(acc.Item1.Divide(points.Count()), acc.Item2.Divide(points.Count())));
            Vector<double> zielSchwerpunkt = punktSchwerpunkt.Item2;
            Vector<double> quellSchwerpunkt = punktSchwerpunkt.Item1;
            Vector<double> translationVector = zielSchwerpunkt - quellSchwerpunkt;

            return new TransformationsParameter(translationVector,
                                                quellSchwerpunkt,
                                                zielSchwerpunkt,
                                                U_yz.bp ? U_yz.bq : 1.0,
                                                new Rotation(U_yz.br.bk, new Angle(0), new Angle(0)),
                                                quellSchwerpunkt,
                                                false,
                                                ((uint)(points.Count() * 3)) - 5u,
                                                Dimensions.NewD25(axis),
                                                true,
                                                scale);
          }
      }
    }
    /// <summary>
    /// Centres both sides on the source centroid, runs translateScaleRotateAxis on the shifted
    /// pairs, and re-wraps the result with the original centroids as centroid and pivot.
    /// </summary>
    public static TransformationsParameter translateScaleRotateAxisSrcCtr(IEnumerable<Tuple<Vector<double>, Vector<double>>> points, CoordinateAxis axis, bool scale)
    {
      // Fewer than two pairs returns the invalid marker built from 3u.
      if (System.Linq.Enumerable.Count(points) < 2) { return TransformationsParameter.invalidTP(3u); }

      // The zero seeds have three entries, so every point must be a 3-vector.
      Tuple<Vector<double>, Vector<double>> punktSchwerpunkt = System.Linq.Enumerable.Aggregate(points, new Tuple<Vector<double>, Vector<double>>(new DenseVector(3), new DenseVector(3)), (acc, x) => new Tuple<Vector<double>, Vector<double>>(acc.Item1 + x.Item1, acc.Item2 + x.Item2), acc => new Tuple<Vector<double>, Vector<double>>(acc.Item1.Divide(points.Count()), acc.Item2.Divide(points.Count())));
      Vector<double> zielSchwerpunkt = punktSchwerpunkt.Item2;
      Vector<double> quellSchwerpunkt = punktSchwerpunkt.Item1;

      TransformationsParameter T = translateScaleRotateAxis(System.Linq.Enumerable.Select(points, x => new Tuple<Vector<double>, Vector<double>>(x.Item1 - quellSchwerpunkt, x.Item2 - quellSchwerpunkt)), axis, scale);

      // Besides the translation and rotation, the bt, bu and bv values of the inner result are
      // passed through unchanged. Scale falls back to 1.0 when bp is unset.
      return new TransformationsParameter(T.bm,
                                          quellSchwerpunkt,
                                          zielSchwerpunkt,
                                          T.bp ? T.bq : 1.0,
                                          T.br,
                                          quellSchwerpunkt,
                                          T.bt,
                                          T.bu,
                                          T.bv,
                                          true,
                                          scale);
    }

    /// <summary>
    /// Fits a linearised 3D Helmert with seven unknowns: three translations, one scale term and
    /// three small-angle rotation terms. Scale is always estimated, and the scale flag is only
    /// stored.
    /// </summary>
    public static TransformationsParameter helmert3d(IEnumerable<Tuple<Vector<double>, Vector<double>>> points, bool scale)
    {
      // Three pairs are needed so that the 3n equations (9) exceed the seven unknowns.
      if (System.Linq.Enumerable.Count(points) < 3) { return TransformationsParameter.invalidTP(3u); }
      // Only the first three components of each vector are summed, so longer vectors are accepted
      // here.
      Tuple<Vector<double>, Vector<double>> punktSchwerpunkt = System.Linq.Enumerable.Aggregate(points, new Tuple<Vector<double>, Vector<double>>(new DenseVector(3), new DenseVector(3)), (acc, x) => new Tuple<Vector<double>, Vector<double>>(acc.Item1 + x.Item1.SubVector(0, 3), acc.Item2 + x.Item2.SubVector(0, 3)), acc => new Tuple<Vector<double>, Vector<double>>(acc.Item1.Divide(points.Count()), acc.Item2.Divide(points.Count())));

      Vector<double> zielSchwerpunkt = punktSchwerpunkt.Item2;
      Vector<double> quellSchwerpunkt = punktSchwerpunkt.Item1;

      // There are three equations per pair, giving a 3n × 7 system.
      DenseVector zielVektorÜberbestimmt = new DenseVector(points.Count() * 3);
      DenseMatrix quellMatrixÜberbestimmt = new DenseMatrix(points.Count() * 3, 7);

      // As in the 2D case, iteration i owns rows 3·i to 3·i+2, so the parallel writes never
      // overlap.
      ParallelLoopResult result = System.Threading.Tasks.Parallel.For(0, points.Count(), obj =>
      {
        Tuple<Vector<double>, Vector<double>> point = points.ElementAt(obj);
        Vector<double> zielPoint = point.Item2;
        Vector<double> quellPoint = point.Item1;
        zielVektorÜberbestimmt[(3 * obj)] = zielPoint[0];
        zielVektorÜberbestimmt[(3 * obj) + 1] = zielPoint[1];
        zielVektorÜberbestimmt[(3 * obj) + 2] = zielPoint[2];

        // Model: X = tx + m·x + r2·z − r3·y, Y = ty + m·y − r1·z + r3·x, Z = tz + m·z + r1·y −
        // r2·x. The rotation terms are not multiplied by m, which keeps the system linear.
        quellMatrixÜberbestimmt.SetRow((3 * obj), new double[] { 1, 0, 0, quellPoint[0], 0, quellPoint[2], -quellPoint[1] });
        quellMatrixÜberbestimmt.SetRow((3 * obj) + 1, new double[] { 0, 1, 0, quellPoint[1], -quellPoint[2], 0, quellPoint[0] });
        quellMatrixÜberbestimmt.SetRow((3 * obj) + 2, new double[] { 0, 0, 1, quellPoint[2], quellPoint[1], -quellPoint[0], 0 });
      });


      // Least-squares solution via thin QR; lö holds (tx, ty, tz, m, r1, r2, r3) in that order.
      Vector<double> lö = quellMatrixÜberbestimmt.QR(MathNet.Numerics.LinearAlgebra.Factorization.QRMethod.Thin).Solve(zielVektorÜberbestimmt);


      // lö[3] is used directly as the scale, and each rotation term is turned into an angle with
      // Asin. A term outside [−1, 1] makes that angle NaN. The redundancy is 3n − 7, so three
      // pairs leave 2.
      return new TransformationsParameter
         (
           new DenseVector(new double[] { lö[0], lö[1], lö[2] }),
           quellSchwerpunkt,
           zielSchwerpunkt,
           lö[3],
           new Rotation(new Angle(Math.Asin(lö[4]) * 1), new Angle(Math.Asin(lö[5]) * 1), new Angle(Math.Asin(lö[6]) * 1)),
           quellSchwerpunkt,
           false,
           (((uint)(points.Count() * 3)) - 7u),
           Dimensions.D3,
           true,
           scale
         );
    }

    /// <summary>
    /// A 3D Helmert whose pivot is the source centroid. Both sides are shifted by that centroid,
    /// fitted with helmert3d, and returned with the unshifted centroids.
    /// </summary>
    public static TransformationsParameter helmert3dSrcCtr(IEnumerable<Tuple<Vector<double>, Vector<double>>> points, bool scale)
    {
      // Below three pairs, the invalid marker built from 3u is returned before any centroid is
      // computed.
      if (System.Linq.Enumerable.Count(points) < 3) { return TransformationsParameter.invalidTP(3u); }

      Tuple<Vector<double>, Vector<double>> punktSchwerpunkt = System.Linq.Enumerable.Aggregate(points, new Tuple<Vector<double>, Vector<double>>(new DenseVector(3), new DenseVector(3)), (acc, x) => new Tuple<Vector<double>, Vector<double>>(acc.Item1 + x.Item1.SubVector(0, 3), acc.Item2 + x.Item2.SubVector(0, 3)), acc => new Tuple<Vector<double>, Vector<double>>(acc.Item1.Divide(points.Count()), acc.Item2.Divide(points.Count())));
      Vector<double> zielSchwerpunkt = punktSchwerpunkt.Item2;
      Vector<double> quellSchwerpunkt = punktSchwerpunkt.Item1;

      // helmert3d computes its own centroids of the shifted points. The centroids stored in the
      // returned object are the ones computed here, not those.
      TransformationsParameter U = helmert3d(System.Linq.Enumerable.Select(points, x => new Tuple<Vector<double>, Vector<double>>(x.Item1 - quellSchwerpunkt, x.Item2 - quellSchwerpunkt)), scale);

      return new TransformationsParameter(U.bm,
                                          quellSchwerpunkt,
                                          zielSchwerpunkt,
                                          U.bp ? U.bq : 1.0,
                                          U.br,
                                          quellSchwerpunkt,
                                          U.bt,
                                          U.bu,
                                          U.bv,
                                          true,
                                          scale);
    }

    /// <summary>
    /// Returns the residual between one pair and a 2D transformation in homogeneous coordinates.
    /// The first vector is rotated and then scaled about the pivot tp.bs, bm is added, and the
    /// result is subtracted from the second vector. Only the first two components of source and
    /// target are read.
    /// </summary>
    internal static Vector<double> TransformPoint(Vector<double> source, Vector<double> target, TransformationsParameter tp, Unit unitVar)
    {
      Vector<double> HACK;
      // When bt is set, the roles swap: the target is transformed and compared with the source.
      // Its homogeneous coordinate is 0, so the pivot terms in the last column of A and B drop
      // out, and only the linear rotation and scale act.
      if (tp.bt)
      { HACK = Vector<double>.Build.Dense(ArrayModule.OfList(FSharpList<double>.Cons(target[0], FSharpList<double>.Cons(target[1], FSharpList<double>.Cons(0.0, FSharpList<double>.Empty))))); }
      else
      { HACK = Vector<double>.Build.Dense(ArrayModule.OfList(FSharpList<double>.Cons(source[0], FSharpList<double>.Cons(source[1], FSharpList<double>.Cons(1.0, FSharpList<double>.Empty))))); }


      Vector<double> HACK2;
      if (tp.bt)
      { HACK2 = Vector<double>.Build.Dense(ArrayModule.OfList(FSharpList<double>.Cons(source[0], FSharpList<double>.Cons(source[1], FSharpList<double>.Cons(0.0, FSharpList<double>.Empty))))); }
      else
      { HACK2 = Vector<double>.Build.Dense(ArrayModule.OfList(FSharpList<double>.Cons(target[0], FSharpList<double>.Cons(target[1], FSharpList<double>.Cons(1.0, FSharpList<double>.Empty))))); }

      Vector<double> res = HACK;
      // The pivot b supplies the fixed point for both the scaling and the rotation.
      Vector<double> b = tp.bs;

      // The third entry of c is 1 in both cases, so the residual's third component is −1 whether
      // the homogeneous coordinate is 1 (1 − (1 + 1)) or 0 (0 − (1 + 0)).
      FSharpList<double> xs5 = FSharpList<double>.Cons(tp.bm[0], FSharpList<double>.Cons(tp.bm[1], FSharpList<double>.Cons(1.0, FSharpList<double>.Empty)));

      Vector<double> c = Vector<double>.Build.Dense(ArrayModule.OfList(xs5));


      Matrix<double> A;
      Matrix<double> B;
      {
        // The scale s is bq when bp is set, otherwise 1.0. With s = 1, A reduces to the identity.
        double b0 = tp.bp ? tp.bq : 1.0;
        double i = 0.0;
        double b1v = b[0];
        double j = 1.0 - (tp.bp ? tp.bq : 1.0); //scalieren bedeutet zurück auf den ursprung im gezoomten system, zoomen
        // The first row of A is (s, 0, b0·(1 − s)), which scales x about b0. Example: s = 2, b =
        // (1, 1), point (2, 1, 1) gives x = 4 − 1 = 3.
        FSharpList<double> xs4 = FSharpList<double>.Cons(b0, FSharpList<double>.Cons(i, FSharpList<double>.Cons(b1v * j, FSharpList<double>.Empty)));
        double k = 0.0;
        double b0v = tp.bp ? tp.bq : 1.0;
        double h = b[1];
        double g = 1.0 - (tp.bp ? tp.bq : 1.0);
        FSharpList<double> xs3 = FSharpList<double>.Cons(k, FSharpList<double>.Cons(b0v, FSharpList<double>.Cons(h * g, FSharpList<double>.Empty)));
        FSharpList<double> xs2 = FSharpList<double>.Cons(0.0, FSharpList<double>.Cons(0.0, FSharpList<double>.Cons(1.0, FSharpList<double>.Empty)));
        FSharpList<FSharpList<double>> xs1 = FSharpList<FSharpList<double>>.Cons(xs4, FSharpList<FSharpList<double>>.Cons(xs3, FSharpList<FSharpList<double>>.Cons(xs2, FSharpList<FSharpList<double>>.Empty)));
        FSharpFunc<FSharpList<double>, double[]> f2 = new ListToArrayConverter();
        double[][] z = ListModule.ToArray(ListModule.Map(f2, xs1));
        // A = [[s, 0, b0(1−s)], [0, s, b1(1−s)], [0, 0, 1]]. It maps (2, 1) to (3, 1) for s = 2
        // and pivot (1, 1), matching (1, 1) + 2·((2, 1) − (1, 1)).
        A = Matrix<double>.Build.DenseOfRowArrays(z);

        // Only the angle in the third rotation slot is used, so rotations stored in the other
        // slots have no effect here.
        double a = tp.br.bk.bc / 1.0;
        // The first row of the rotation about b: the last entry is the first component of (I −
        // R)·b, i.e. b0·(1 − cos) + b1·sin.
        FSharpList<double> xs8 = FSharpList<double>.Cons(Math.Cos(a), FSharpList<double>.Cons(0.0 - Math.Sin(a), FSharpList<double>.Cons((b[0] * (1.0 - Math.Cos(a))) + (b[1] * Math.Sin(a)), FSharpList<double>.Empty)));
        // The second row's last entry is the second component of (I − R)·b, i.e. b1·(1 − cos) −
        // b0·sin. Together with the first row, B·p = R·(p − b) + b.
        FSharpList<double> xs7 = FSharpList<double>.Cons(Math.Sin(a), FSharpList<double>.Cons(Math.Cos(a), FSharpList<double>.Cons((b[1] * (1.0 - Math.Cos(a))) - (b[0] * Math.Sin(a)), FSharpList<double>.Empty)));
        FSharpList<double> xs6 = FSharpList<double>.Cons(0.0, FSharpList<double>.Cons(0.0, FSharpList<double>.Cons(1.0, FSharpList<double>.Empty)));
        FSharpList<FSharpList<double>> xs5v = FSharpList<FSharpList<double>>.Cons(xs8, FSharpList<FSharpList<double>>.Cons(xs7, FSharpList<FSharpList<double>>.Cons(xs6, FSharpList<FSharpList<double>>.Empty)));
        FSharpFunc<FSharpList<double>, double[]> f1 = new ListToArrayMapper();
        double[][] res2 = ListModule.ToArray(ListModule.Map(f1, xs5v));
        // B is built from rows the same way A was, through an F# map to a jagged array.
        B = Matrix<double>.Build.DenseOfRowArrays(res2);
      }


      // A·B·res applies the rotation first and the scaling second, both about b. Example: angle 0,
      // s = 2, b = (1, 1), bm = (0, 0), source (2, 1), target (3, 1) gives the residual (0, 0,
      // −1).
      Vector<double> doForce = HACK2 - (c + (A * B * res));
      return doForce;
    }

    /// <summary>
    /// F# function object that turns one F# list of doubles into an array. ListModule.Map uses it
    /// to turn the rows of A into the jagged array that DenseOfRowArrays expects.
    /// </summary>
    [System.Serializable]
    internal sealed class ListToArrayConverter : FSharpFunc<FSharpList<double>, double[]>
    {
      [DebuggerNonUserCode]
      internal ListToArrayConverter()
        : base()
      {
      }

      public override double[] Invoke(FSharpList<double> list)
      {
        return ListModule.ToArray(list);
      }
    }



    /// <summary>
    /// Same conversion as ListToArrayConverter. This one is used when building the rows of B.
    /// </summary>
    [System.Serializable]
    internal sealed class ListToArrayMapper : FSharpFunc<FSharpList<double>, double[]>
    {
      [DebuggerNonUserCode]
      internal ListToArrayMapper()
        : base()
      {
      }

      public override double[] Invoke(FSharpList<double> list)
      {
        return ListModule.ToArray(list);
      }
    }

  } //Helmert
} //PelsaVel.Mathe.Transformationen.Koordinatentransformationen
