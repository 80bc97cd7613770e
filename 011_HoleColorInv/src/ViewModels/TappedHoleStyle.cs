namespace Hole.Color.Inv.ViewModels
{
    /// <summary>
    /// A tapped hole size, e.g. M8; Culture is Inventor's language, which writes the size's
    /// decimal separator (M2.5 or M2,5).
    /// </summary>
    public class TappedHoleStyle : Style
    {
        public string Culture { get; set; }
    }
}
