using Inventor;

namespace ContentCenter.Material.Inv
{
    /// <summary>
    /// A material of the active material library, as the dialog lists it.
    /// </summary>
    public class ZALTEROMaterial
    {
        public string DisplayName { get; private set; }

        public ZALTEROMaterial(MaterialAsset cAsset)
        {
            DisplayName = cAsset.DisplayName;
        }

        public override string ToString()
        {
            return DisplayName;
        }
    }
}
