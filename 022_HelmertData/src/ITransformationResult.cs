namespace Helmert.Data
{
  /// <summary>
  /// What the transformation of one object gives: the transformed object or an error.
  /// </summary>
  public interface ITransformationResult
  {
  }
}
