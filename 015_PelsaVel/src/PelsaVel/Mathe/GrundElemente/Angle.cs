namespace PelsaVel.Mathe.GrundElemente
{
  /// <summary>
  /// An angle held in radians; degrees and gon are read from it.
  /// </summary>
  public struct Angle
  {
    internal readonly double bc;

    public Angle(double radian)
    {
      bc = radian;
    }

    public double Radian => bc;
    public double Degree => bc * 180.0 / System.Math.PI;
    public double Grad => bc * 200.0 / System.Math.PI;
  }
}
