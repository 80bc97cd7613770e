/*
 * Add-in entry point for drawing centerlines. It gives the host the display name, description,
 * icon and settings, and sets up file logging once per process. It also places commands on a
 * shared ribbon panel and reacts to document saves. The save handler reuses the create command so
 * centerlines are regenerated before a drawing is written, when the settings enable it.
 */
using PelsaVel.Autodesk.Apps.Inventor;
using PelsaVel.Autodesk.Apps.Inventor.Commands;
using PelsaVel.Autodesk.Apps.Inventor.Config;
using PelsaVel.Autodesk.Apps.Inventor.Extensions;
using PelsaVel.Framework.UI.WPF.Utilities;
using Drawing.CenterLines.Inv.Commands;
using Inventor;
using NLog;
using System;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using LoggerConfig = PelsaVel.LoggerConfiguration.ZALTEROLoggerConfiguration;
using NLogLevel = PelsaVel.LoggerConfiguration.NLogLogLevel;

namespace Drawing.CenterLines.Inv {
    [Guid("0A7F4A1E-67A1-4406-B8ED-3FC196516F41")]
    [InventorAddIn("DrawingCenterLinesInventor", "CAD.Inventor.DrawingCenterLinesInventor")]
    public partial class StandardAddInServer : InventorAddIn, IRibbonPanelProvider {
        private static readonly Logger _logger;
        private CreateCommand _createCommand;

        public override string AppDisplayName {
            get { return Properties.Resources.Name; }
        }

        public override string AppShortDescription {
            get { return Properties.Resources.Description; }
        }

        public override Icon AppIcon {
            get { return _icon32; }
        }

        public ApplSettings ApplSettings {
            get { return _applSettings; }
        }

        /// <summary>
        /// Runs once, before the type is first used. The log file path is the configured logger
        /// folder, then the logger name, then ".log".
        /// </summary>
        static StandardAddInServer() {
            _logger = LogManager.GetLogger("CreateAutomatedCenterlines2022");
            try {
                // A failure while configuring logging is swallowed, so the add-in still loads,
                // just without a log.
                LoggerConfig.CreateNLogConfiguration(Properties.Settings.Default.LoggerPath + _logger.Name + ".log",
                    _logger.Name, NLogLevel.Debug);
            }
            catch {
                // ignored
            }
        }

        /// <summary>
        /// Every command gets its panel through this lookup. It always passes the same fixed panel
        /// id and add-in GUID, so all commands use one key.
        /// </summary>
        public RibbonPanel GetRibbonPanel(Command command, RibbonTab ribbonTab) {
            return UIManager.GetOrCreateRibbonPanel(ribbonTab, Properties.Resources.Name,
                "PelsaVel_CreateAutomatedCenterlines_Inv_DEF_ADDIN_PANEL_2022", AddInGuid.ToString());
        }

        private void OnSaveDocument(_Document DocumentObject, EventTimingEnum BeforeOrAfter, NameValueMap Context,
            out HandlingCodeEnum HandlingCode) {
            // Set first so the out parameter holds "not handled" on every return path, which
            // leaves the host's normal save processing in place.
            HandlingCode = HandlingCodeEnum.kEventNotHandled;
            if (DocumentObject is DrawingDocument) {
                // Only the before-save phase acts, so the new centerlines are part of what gets
                // written.
                if (BeforeOrAfter.Equals(EventTimingEnum.kBefore)) {
                    _logger.Info("Before event OnSaveDocument ...");
                    if (!ApplSettings.CenterLinesWhenSaving)
                        return;
                    // If no create command has been assigned, the save goes ahead unchanged.
                    if (_createCommand == null)
                        return;
                    _createCommand.CallCreate();
                }
            }
        }

        /// <summary>
        /// Shows p as an error or an info message, titled with the add-in name.
        /// </summary>
        public static void MsgBox(string p, bool bIsError = false) {
            if (bIsError)
                p.ShowError(Properties.Resources.Name);
            else
                p.ShowInfo(Properties.Resources.Name);
        }

        /// <summary>
        /// Switches both the UI culture and the formatting culture of the calling thread to
        /// Inventor's language code, which affects resource lookup and number formatting on that
        /// thread only.
        /// </summary>
        private CultureInfo SetLanguage() {
            var culture = CultureInfo.GetCultureInfo(InventorApplication.LanguageCode);
            Thread.CurrentThread.CurrentUICulture = culture;
            Thread.CurrentThread.CurrentCulture = culture;
            return culture;
        }
    }
}
