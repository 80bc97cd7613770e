using PelsaVel.Autodesk.Apps.Settings;

namespace PelsaVel.Autodesk.Apps.Inventor
{
    /// <summary>
    /// Represents an inventor specific settings provider.
    /// </summary>
    public class InventorAppSettingsProvider : JsonAppSettingsProvider
    {
        /// <summary>
        /// Settings are stored in the add-in directory under the add-in name, so both must be set
        /// before this runs.
        /// </summary>
        public InventorAppSettingsProvider(InventorAddIn inventorAddIn) : base(inventorAddIn.AddInDirectory, inventorAddIn.AddInName)
        {
        }
    }
}
