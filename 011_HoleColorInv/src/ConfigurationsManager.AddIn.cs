using PelsaVel.Autodesk.Apps.Inventor;

namespace Hole.Color.Inv
{
    partial class ConfigurationsManager
    {
        /// <summary>
        /// The add-in: its Inventor's language names the folder of the file, its licence limits
        /// the records.
        /// </summary>
        InventorAddIn _addIn;
    }
}
