using ContentCenter.Material.Inv.Command;
using NLog;
using System.Drawing;

namespace ContentCenter.Material.Inv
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
        private Icon _icon32;

        /// <summary>
        /// The change command, created by Activate with a licence.
        /// </summary>
        private ChangeCommand _changeCommand;

        public StandardAddInServer() : base(_logger, true) { }
    }
}
