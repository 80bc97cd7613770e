namespace BOM.Thumb_Export.Inv
{
    using System.Drawing;
    using BOM.Thumb_Export.Inv.Commands;

    public partial class StandardAddInServer
    {
        /// <summary>
        /// The Inventor version the framework checks for, shown when another one runs.
        /// </summary>
        private const string T_INV_VERSION = "2017";

        /// <summary>
        /// The add-in's icon, loaded once by Activate.
        /// </summary>
        private static Icon _icon32;

        /// <summary>
        /// The export command, created by Activate with a licence.
        /// </summary>
        private ExportCommand _exportCommand;
    }
}
