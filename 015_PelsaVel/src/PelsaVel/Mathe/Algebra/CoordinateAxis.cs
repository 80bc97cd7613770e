/*
 * Offers the three coordinate axes as fixed instances that are told apart by Tag.
 */
namespace PelsaVel.Mathe.Algebra
{
  /// <summary>
  /// The axis a 2.5D transformation rotates about.
  /// </summary>
  public sealed class CoordinateAxis
  {
    public static class Tags
    {
      public const int X = 0;
      public const int Y = 1;
      public const int Z = 2;
    }

    /// <summary>
    /// Private, so XAxis, YAxis and ZAxis are the only instances.
    /// </summary>
    CoordinateAxis(int tag)
    {
      Tag = tag;
    }

    public int Tag { get; }

    public static CoordinateAxis XAxis { get; } = new CoordinateAxis(Tags.X);
    public static CoordinateAxis YAxis { get; } = new CoordinateAxis(Tags.Y);
    public static CoordinateAxis ZAxis { get; } = new CoordinateAxis(Tags.Z);

    /// <summary>
    /// Only the instance holding Tags.Z answers true.
    /// </summary>
    public bool IsZAxis => Tag == Tags.Z;
  }
}
