using PelsaVel.Mathe.GrundElemente;

namespace PelsaVel.Mathe.Transformationen.Koordinatentransformationen
{
  /// <summary>
  /// Rotation angles about the X, Y and Z axes.
  /// </summary>
  public sealed class Rotation
  {
    internal readonly Angle bi;
    internal readonly Angle bj;
    internal readonly Angle bk;

    public Rotation(Angle x, Angle y, Angle z)
    {
      bi = x;
      bj = y;
      bk = z;
    }

    public Angle RadX => bi;
    public Angle RadY => bj;
    public Angle RadZ => bk;
  }
}
