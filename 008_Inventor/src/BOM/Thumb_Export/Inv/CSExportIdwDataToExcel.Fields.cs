namespace BOM.Thumb_Export.Inv
{
    using PelsaVel.Autodesk.Apps.Inventor;

    internal partial class CSExportIdwDataToExcel
    {
        /// <summary>
        /// The add-in whose Inventor and licence the export uses.
        /// </summary>
        private InventorAddIn _addIn;
    }
}
