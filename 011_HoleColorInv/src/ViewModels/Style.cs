namespace Hole.Color.Inv.ViewModels
{
    /// <summary>
    /// A style a colour stands for: a tolerance (e.g. H7) or a tapped hole size (e.g. M8).
    /// </summary>
    public abstract class Style
    {
        public string Name { get; set; }
    }
}
