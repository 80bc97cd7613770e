namespace Hole.Color.Inv.ViewModels
{
    /// <summary>
    /// The color style holds the Inventor.Color together with its asset
    /// and the style name.
    /// </summary>
    public class ColorStyle
    {
        public string DisplayName { get; set; }
        /// <summary>
        /// Asset and Color are held together so the colour can be shown without reading the asset
        /// again.
        /// </summary>
        public Inventor.Asset Asset { get; set; }
        public string Name { get; set;  }
        public Inventor.Color Color { set; get; }
    }
}
