using NLog;
using Show.References.Inv.Commands;
using System.Drawing;

namespace Show.References.Inv
{
    public partial class StandardAddInServer
    {
        /// <summary>
        /// The Inventor version the framework checks for, shown when another one runs.
        /// </summary>
        private const string T_INV_VERSION = "2017";

        /// <summary>
        /// The add-in's logger, set up by the static constructor; the other classes log through it.
        /// </summary>
        internal static Logger _logger;

        /// <summary>
        /// The add-in's icon, loaded by Activate.
        /// </summary>
        private Icon _icon;

        /// <summary>
        /// The show command, created by Activate with a licence.
        /// </summary>
        private ShowCommand _showCommand;
    }
}
