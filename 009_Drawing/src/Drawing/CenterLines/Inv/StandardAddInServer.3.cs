/*
 * Registers the centre-line add-in with Inventor, supplying its display name, description, icon
 * and ribbon panel. It also holds the settings and logger used elsewhere. Its save handler reruns
 * centre-line creation through the create command just before a drawing is saved, but only when
 * the settings allow it. Helpers here route message boxes and set the thread culture from
 * Inventor's language.
 */
using PelsaVel.Autodesk.Apps.Inventor;
using PelsaVel.Framework.UI.WPF.Utilities;
using DocumentManagement;
using Inventor;
using NLog;
using System;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;

namespace Drawing.CenterLines.Inv
{
    [Guid("AF2E93A5-2BB0-4FC9-94A7-E4D33F08E8B0")]
    [InventorAddIn("DrawingCenterLinesInventor", "CAD.Inventor.DrawingCenterLinesInventor")]
    public partial class StandardAddInServer : InventorAddIn, IRibbonPanelProvider
    {
        public override string AppDisplayName
        {
            get { return Properties.Resources.Name; }
        }

        public override string AppShortDescription
        {
            get { return Properties.Resources.Description; }
        }

        public override Icon AppIcon
        {
            get { return _icon32; }
        }

        public ApplSettings ApplSettings => _applSettings;
        /// <summary>
        /// Names the logger once per type. Any exception while building the NLog configuration is
        /// swallowed, which leaves logging unconfigured rather than failing type initialization.
        /// </summary>
        static StandardAddInServer()
        {
            _logger = LogManager.GetLogger("CreateAutomatedCenterlines2020");
            try
            {
                PelsaVel.LoggerConfiguration.ZALTEROLoggerConfiguration.CreateNLogConfiguration(Properties.Settings.Default.LoggerPath + _logger.Name + ".log", _logger.Name);
            }
            catch { }
        }
        /// <summary>
        /// The panel is looked up or created by name and a fixed id, so repeated calls for the same
        /// tab reuse one panel.
        /// </summary>
        public RibbonPanel GetRibbonPanel(Commands.Command command, RibbonTab ribbonTab) => UIManager.GetOrCreateRibbonPanel(ribbonTab, Properties.Resources.Name, "PelsaVel_CreateAutomatedCenterlines_Inv_DEF_ADDIN_PANEL_2020", AddInGuid.ToString());
        private void OnSaveDocument(_Document DocumentObject, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
        {
            // Always reported as not handled, so Inventor carries on with the save.
            HandlingCode = HandlingCodeEnum.kEventNotHandled;
            if (DocumentObject is DrawingDocument)
            {
                // Acts only in the before phase, so centre lines are added ahead of writing. The
                // after phase is ignored.
                if (BeforeOrAfter.Equals(EventTimingEnum.kBefore))
                {
                    _logger.Info("Before event OnSaveDocument ...");
                    if (!ApplSettings.CenterLinesWhenSaving)
                        return;
                    // Returns quietly when no create command has been assigned yet.
                    if (_createCommand == null)
                        return;
                    _createCommand.CallCreate();

                }
            }
        }

        public static void MsgBox(string p, bool bIsError = false)
        {
            if (bIsError)
                p.ShowError(Drawing.CenterLines.Inv.Properties.Resources.Name);
            else
                p.ShowInfo(Drawing.CenterLines.Inv.Properties.Resources.Name);
        }

        private CultureInfo SetLanguage()
        {
            // Both UI and formatting culture of the calling thread change to Inventor's language,
            // and that culture is returned.
            CultureInfo culture = CultureInfo.GetCultureInfo(InventorApplication.LanguageCode);

            // Set the thread to the user's culture.
            Thread.CurrentThread.CurrentUICulture = culture;
            Thread.CurrentThread.CurrentCulture = culture;

            return culture;
        }
    }
}
