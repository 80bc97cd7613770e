/*
 * Inventor add-in class that supplies its name, description, icon and a ribbon panel. A static
 * constructor creates the shared NLog logger and its log file before the instance constructor
 * hands that logger to the base class. Before a document is saved, the save handler sets the
 * thread culture from Inventor's language and runs a ZALTEROWriteAction on the document.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using Write.Designer.Inv.Properties;
using PelsaVel.Autodesk.Apps.Inventor;
using PelsaVel.Autodesk.Apps.Inventor.Commands;
using PelsaVel.LoggerConfiguration;
using PelsaVel.Framework.UI.WPF.Utilities;
using NLog;
using Inventor;

namespace Write.Designer.Inv
{
    [Guid("1651BBBB-1376-4BBA-9595-BD45C862BCC7")]
    [InventorAddInAttribute("WriteDesignerInventor", "CAD.Inventor.WriteDesignerInventor")]
    public class StandardAddInServer : InventorAddIn, IRibbonPanelProvider
    {

        /// <summary>
        /// _logger is already set here because the static constructor runs before any instance is
        /// created.
        /// </summary>
        public StandardAddInServer() : base(_logger, true)
        {

        }

        public override string AppDisplayName => Resources.Name;

        public override string AppShortDescription => Resources.Description;

        public override System.Drawing.Icon AppIcon => _icon32;

        static StandardAddInServer()
        {
            _logger = NLog.LogManager.GetLogger("WriteDesignerInv2019");

            try
            {
                // The log file is LoggerPath plus the logger name plus ".log". Any exception is
                // swallowed, so a logging failure does not stop the type from initializing.
                ZALTEROLoggerConfiguration.CreateNLogConfiguration(Settings.Default.LoggerPath + _logger.Name + ".log", _logger.Name, NLogLogLevel.Trace);
            }
            catch (Exception) { }
        }

        public Inventor.RibbonPanel GetRibbonPanel(Command command, Inventor.RibbonTab ribbonTab)
        {
            // Finds or creates the panel on the tab by its fixed internal name, labels it with the
            // add-in name and ties it to this add-in's GUID.
            return UIManager.GetOrCreateRibbonPanel(
                        ribbonTab,
                        Resources.Name,
                        "PelsaVel_WRITE_DESIGNER_ADDIN_PANEL_22019",
                        AddInGuid.ToString());
        }

        private void OnSaveDocument(_Document DocumentObject, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
        {
            // The out parameter must be assigned on every path.
            HandlingCode = default(HandlingCodeEnum);

            _logger.Info("OnSaveDocument activated ...");
            SetLanguage();

            if (BeforeOrAfter.Equals(EventTimingEnum.kBefore))
            {
                _logger.Info(" ");
                _logger.Info("Writedesigner Before event OnSaveDocument ...");
                var saveAction = new ZALTEROWriteAction(InventorApplication);
                saveAction.SetActivUserOnProperty(DocumentObject);
                InventorApplication.SilentOperation = false;
            }
            else if (BeforeOrAfter.Equals(EventTimingEnum.kAfter))
            {
                //Tu nichts
            }
        }

        private CultureInfo SetLanguage()
        {
            // GetCultureInfo throws if Inventor reports an unknown language code.
            CultureInfo ci = CultureInfo.GetCultureInfo(InventorApplication.LanguageCode);
            Thread.CurrentThread.CurrentUICulture = ci;
            Thread.CurrentThread.CurrentCulture = ci;
            return ci;
        }

        public static void MsgBox(string p, bool bIsError = false)
        {
            if (bIsError)
                p.ShowError(Resources.Name);
            else
                p.ShowInfo(Resources.Name);
        }
    }
}
