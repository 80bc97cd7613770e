namespace PelsaVel.Framework.UI.WPF.Converters
{
    /// <summary>
    /// Collapse picks Collapsed over Hidden for the invisible state; Reverse swaps visible and
    /// invisible. Same class as 002's AutoCAD.Extensions.UI.Converters.VisibilityConverter, so that
    /// this framework needs no AutoCAD library.
    /// </summary>
    public abstract class VisibilityConverter
    {
        public bool Collapse { get; set; }
        public bool Reverse { get; set; }

        protected VisibilityConverter() : base() { }
    }
}
