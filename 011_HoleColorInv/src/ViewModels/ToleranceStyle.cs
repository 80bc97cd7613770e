namespace Hole.Color.Inv.ViewModels
{
    /// <summary>
    /// An ISO tolerance of a hole, e.g. H7.
    /// </summary>
    public class ToleranceStyle : Style
    {
    }
}
