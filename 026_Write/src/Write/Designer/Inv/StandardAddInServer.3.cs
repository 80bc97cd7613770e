/*
 * Serves as an Inventor add-in that sets up file logging once, supplies a ribbon panel and handles
 * document saves. Before each save it sets the thread culture to Inventor's language and records
 * the saving user in a document property through a write action.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using PelsaVel.Autodesk.Apps.Inventor.Commands;
using PelsaVel.Framework.UI.WPF.Utilities;
using PelsaVel.LoggerConfiguration;
using Inventor;
using NLog;
using RibbonPanel = Inventor.RibbonPanel;

namespace Write.Designer.Inv {
    [
        Guid("8FDA6F75-E2BD-496B-9E96-3B8841EA8709"),
        PelsaVel.Autodesk.Apps.Inventor.InventorAddIn("WriteDesignerInventor",
            "CAD.Inventor.WriteDesignerInventor")]
    public class StandardAddInServer : PelsaVel.Autodesk.Apps.Inventor.InventorAddIn,
    PelsaVel.Autodesk.Apps.Inventor.IRibbonPanelProvider {
        public override string AppDisplayName => Properties.Resources.Name;
        public override string AppShortDescription => Properties.Resources.Description;
        public override Icon AppIcon => _icon32;

        /// <summary>
        /// Runs before any instance exists, so the logger passed to the base constructor is already
        /// set. The log file is LoggerPath plus the logger name plus ".log", so a path "D:\Logs\"
        /// gives "D:\Logs\WriteDesignerInv2018.log". Any configuration error is ignored, so type
        /// initialization still completes.
        /// </summary>
        static StandardAddInServer() {
            _logger = LogManager.GetLogger("WriteDesignerInv2018");

            // use ZALTEROLogger for ZALTERO addins
            try {
                ZALTEROLoggerConfiguration.CreateNLogConfiguration(Properties.Settings.Default.LoggerPath
                        + _logger.Name + ".log", _logger.Name, NLogLogLevel.Info);
            }
            catch (System.Exception) {
            }
        }

        public StandardAddInServer() : base(_logger, true) {
        }

        public RibbonPanel GetRibbonPanel(
#pragma warning disable CS0612
            Command command,
#pragma warning restore CS0612
            RibbonTab ribbonTab) {
            // Gets or creates the panel on the given tab, identified by its internal name and the
            // add-in GUID.
            return
                UIManager.GetOrCreateRibbonPanel(ribbonTab, Properties.Resources.Name, "PelsaVel_WRITE_DESIGNER_ADDIN_PANEL_22018",
                    AddInGuid.ToString());
        }

        private void OnSaveDocument(_Document DocumentObject, EventTimingEnum BeforeOrAfter, NameValueMap Context,
            out HandlingCodeEnum HandlingCode) {
            // The save is never marked as handled, so Inventor carries on with its own save.
            HandlingCode = HandlingCodeEnum.kEventNotHandled;

            _logger.Info("OnSaveDocument activated ...");

            SetLanguage();

            // Work happens only in the before phase, so the user property is written before the
            // document is saved.
            if (BeforeOrAfter.Equals(EventTimingEnum.kBefore)) {
                _logger.Info(" ");
                _logger.Info("Writedesigner Before event OnSaveDocument ...");

                // Set the ACTIV user property to save the user who made the last save event
                ZALTEROWriteAction writeAction = new ZALTEROWriteAction(InventorApplication);
                writeAction.SetActivUserOnProperty(DocumentObject);

                InventorApplication.SilentOperation = false;
            } else if (BeforeOrAfter.Equals(EventTimingEnum.kAfter)) {
            }
        }

        private CultureInfo SetLanguage() {
            // The culture comes from Inventor's language code, so resource strings and number
            // formats on this thread match Inventor's UI.
            CultureInfo cultureInfo = CultureInfo.GetCultureInfo(InventorApplication.LanguageCode);
            Thread.CurrentThread.CurrentUICulture = cultureInfo;
            Thread.CurrentThread.CurrentCulture = cultureInfo;
            return cultureInfo;
        }

        public static void MsgBox(string p, bool bIsError = false) {
            // Shows an error or an information dialog, both titled with the add-in name.
            if (bIsError)
                p.ShowError(Properties.Resources.Name);
            else
                p.ShowInfo(Properties.Resources.Name);
        }
    }
}
