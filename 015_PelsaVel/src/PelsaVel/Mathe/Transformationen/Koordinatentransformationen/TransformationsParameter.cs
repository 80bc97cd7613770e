/*
 * Holds the result of a Helmert coordinate fit as read-only values, where the short-named fields
 * back the public properties. The Invert extension reads these fields directly to build the
 * parameters of the reverse mapping. The Helmert functions return invalidTP when given fewer than
 * two point pairs. Unary minus is shorthand for Invert.
 */
using MathNet.Numerics.LinearAlgebra;
using PelsaVel.Mathe.GrundElemente;
using PelsaVel.Mathe.Transformationen.Koordinatentransformationen.Extension;

namespace PelsaVel.Mathe.Transformationen.Koordinatentransformationen
{
  /// <summary>
  /// Result of a Helmert fit: a point p maps to TrafoCtr + Skalierung·R·(p − TrafoCtr) + Translation.
  /// </summary>
  public sealed class TransformationsParameter
  {
    /// <summary>
    /// Translation; Invert negates it and adds it to the centre bs, so the reverse mapping turns
    /// about the target-side centre.
    /// </summary>
    internal readonly Vector<double> bm;
    internal readonly double bq;
    internal readonly Rotation br;
    internal readonly Vector<double> bs;
    /// <summary>
    /// Toggled by each inversion, so inverting twice restores the original flag.
    /// </summary>
    internal readonly bool bt;
    internal readonly uint bu;
    internal readonly Dimensions bv;
    internal readonly bool bp;

    public TransformationsParameter(Vector<double> translation, Vector<double> srcPt, Vector<double> tgtPt, double skalierung, Rotation rotation, Vector<double> trafoCtr, bool isInverted, uint redundancy, Dimensions dimension, bool isValid, bool doScale)
    {
      bm = translation;
      SrcPt = srcPt;
      TgtPt = tgtPt;
      bq = skalierung;
      br = rotation;
      bs = trafoCtr;
      bt = isInverted;
      bu = redundancy;
      bv = dimension;
      IsValid = isValid;
      bp = doScale;
    }

    public Vector<double> Translation => bm;
    public Vector<double> SrcPt { get; }
    public Vector<double> TgtPt { get; }
    public double Skalierung => bq;
    public Rotation Rotation => br;
    public Vector<double> TrafoCtr => bs;
    public bool IsInverted => bt;
    public uint Redundancy => bu;
    public Dimensions Dimension => bv;
    public bool IsValid { get; }
    public bool DoScale => bp;

    /// <summary>
    /// True when the scale is 1, so heights and shapes out of the XY plane stay as they are.
    /// </summary>
    public bool ScaleUniformly => bq == 1.0;

    /// <summary>
    /// Parameters that are no result: every value NaN, in vectors of the given length.
    /// </summary>
    public static TransformationsParameter invalidTP(uint dimensions)
    {
      // One NaN angle serves all three axes; invalidTP(2u) yields four 2-element NaN vectors,
      // scale NaN, redundancy 0, Dimension Undefined and IsValid false.
      Angle nan = new Angle(double.NaN);
      return new TransformationsParameter(Vector<double>.Build.Dense((int)dimensions, double.NaN),
                                          Vector<double>.Build.Dense((int)dimensions, double.NaN),
                                          Vector<double>.Build.Dense((int)dimensions, double.NaN),
                                          double.NaN,
                                          new Rotation(nan, nan, nan),
                                          Vector<double>.Build.Dense((int)dimensions, double.NaN),
                                          false,
                                          0u,
                                          Dimensions.Undefined,
                                          false,
                                          false);
    }

    /// <summary>
    /// Applying it twice round-trips: the scale s becomes 1/s then s again, the translation t
    /// becomes −t then t, and the centre c becomes c+t then (c+t)−t = c.
    /// </summary>
    public static TransformationsParameter operator -(TransformationsParameter tp) => tp.Invert();
  }
}
