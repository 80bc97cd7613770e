/*
 * Tells which kind of transformation is meant by a tag. D2, D3 and Undefined are shared instances.
 * Each call to NewD25 gives a new D25 that also carries its axis.
 */
using PelsaVel.Mathe.Algebra;

namespace PelsaVel.Mathe.Transformationen.Koordinatentransformationen
{
  /// <summary>
  /// The kind of transformation: 2D, 2.5D about an axis, 3D, or undefined.
  /// </summary>
  public class Dimensions
  {
    const int TagD2 = 0, TagD25 = 1, TagD3 = 2, TagUndefined = 3;
    readonly int tag;

    internal Dimensions(int tag)
    {
      this.tag = tag;
    }

    public static Dimensions D2 { get; } = new Dimensions(TagD2);
    public static Dimensions D3 { get; } = new Dimensions(TagD3);
    public static Dimensions Undefined { get; } = new Dimensions(TagUndefined);
    /// <summary>
    /// NewD25(CoordinateAxis.ZAxis) gives IsD25 true and, once cast to D25, Item.IsZAxis true.
    /// </summary>
    public static Dimensions NewD25(CoordinateAxis item) => new D25(item);

    public bool IsD2 => tag == TagD2;
    public bool IsD25 => tag == TagD25;
    public bool IsD3 => tag == TagD3;

    /// <summary>
    /// Only this subclass has an axis, so reading it needs a cast after IsD25.
    /// </summary>
    public sealed class D25 : Dimensions
    {
      internal D25(CoordinateAxis item) : base(TagD25)
      {
        Item = item;
      }

      public CoordinateAxis Item { get; }
    }
  }
}
