namespace Hole.Color.Inv.ViewModels
{
    /// <summary>
    /// An appearance library of Inventor offered in the library chooser.
    /// </summary>
    class Library
    {
        public string DisplayName { get; set; }
        public string FullName { get; set; }
        public Inventor.AssetLibrary InventorLibrary { get; set; }
        public int CategoryCount { get; set; }
    }
}
