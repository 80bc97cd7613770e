/*
 * Registers an Inventor add-in that, before a drawing document is saved, writes scale and unit
 * values into it through two lazily created action objects. The save handler first sets the
 * current thread's culture from Inventor's language code. It then runs the scale action before the
 * unit action on the same drawing. A static constructor sets up the NLog logger once for the type,
 * before any instance is used. The display name, ribbon panel and message-box title all use the
 * same resource name.
 */
using PelsaVel.Autodesk.Apps.Inventor;
using PelsaVel.Autodesk.Apps.Inventor.Commands;
using PelsaVel.Framework.UI.WPF.Utilities;
using PelsaVel.LoggerConfiguration;
using Inventor;
using NLog;
using System;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;

namespace Set.Scale.Inv
{
    [Guid("0CFD42E6-4067-4886-A5C9-D62899C3E74B")]
    [InventorAddIn
    (AddInDisplayName,
       AddInDescription)]
    public partial class StandardAddInServer : InventorAddIn, IRibbonPanelProvider
    {
        #region Names, descriptions

        private const string AddInDisplayName = "SetScaleInventor";

        /// <summary>
        /// The description is a compile-time constant built from the display name, as the
        /// InventorAddIn attribute requires.
        /// </summary>
        private const string AddInDescription = "CAD.Inventor." + AddInDisplayName;


        public override string AppDisplayName
        {
            get
            {
                return Properties.Resources.Name;
            }
        }

        public override string AppShortDescription
        {
            get
            {
                return Properties.Resources.Description;
            }
        }

        public override System.Drawing.Icon AppIcon
        {
            get
            {
                return _icon32;
            }
        }
        #endregion

        #region Global
        static StandardAddInServer()
        {
            // The logger name is also used as the log file name and as the logger rule name in the
            // call below.
            _logger = LogManager.GetLogger("SetScaleInv2021");

            try
            {
                // Any failure while building the logging configuration is swallowed, so the static
                // constructor never surfaces a TypeInitializationException to Inventor.
                ZALTEROLoggerConfiguration.CreateNLogConfiguration(Properties.Settings.Default.LoggerPath + _logger.Name + ".log",
                                                               _logger.Name,
                                                               NLogLogLevel.Debug);
            }
            catch { }
        }
        #endregion

        #region RibbonPanel

        public RibbonPanel GetRibbonPanel(Command command, RibbonTab ribbonTab)
        {
            // Looks up a panel with this internal name on the given tab, or creates it, tied to
            // the add-in GUID.
            return base.UIManager.GetOrCreateRibbonPanel(ribbonTab, Properties.Resources.Name, "PelsaVel_SCALE_Inv_DEF_ADDIN_PANEL_2021", AddInGuid.ToString());
        }
        #endregion

        #region Ribbonactions
        private void OnSaveDocument(_Document DocumentObject, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
        {
            // Defaulting to not handled lets Inventor go on with the save whatever the branches
            // below do.
            HandlingCode = HandlingCodeEnum.kEventNotHandled;

            // The culture is set before any action runs, so resource lookups and number formatting
            // follow Inventor's language.
            SetLanguage();

            if (BeforeOrAfter.Equals(EventTimingEnum.kBefore))
            {
                _logger.Info(" ");
                _logger.Info("Before event OnSaveDocument ...");

                // Only drawings are processed; other document types pass through untouched.
                if (DocumentObject is DrawingDocument)
                {
                    // Each action is created on the first drawing save and reused on later saves.
                    if (this._cActionGenerateScale == null)
                    {
                        this._cActionGenerateScale = new ZALTEROSetScaleAction(base.InventorApplication);
                    }
                    this._cActionGenerateScale.SetValueOnPropertyAndWrite((DrawingDocument)DocumentObject);


                    if (this._cActionGenerateUnit == null)
                    {
                        this._cActionGenerateUnit = new ZALTEROSetUnitAction(base.InventorApplication);
                    }
                    this._cActionGenerateUnit.SetValueOnPropertyAndWrite((DrawingDocument)DocumentObject);

                    // Silent operation is switched off after both writes, so Inventor dialogs are
                    // shown again.
                    base.InventorApplication.SilentOperation = false;
                }
            }
            else if (BeforeOrAfter.Equals(EventTimingEnum.kAfter))
            {
            }
        }

        private CultureInfo SetLanguage()
        {
            // GetCultureInfo returns a cached read-only culture and throws if the language code is
            // not a known culture name.
            CultureInfo cultureInfo = CultureInfo.GetCultureInfo(base.InventorApplication.LanguageCode);
            Thread.CurrentThread.CurrentUICulture = cultureInfo;
            Thread.CurrentThread.CurrentCulture = cultureInfo;
            return cultureInfo;
        }
        #endregion

        #region Forms
        public static void MsgBox(string p, bool bIsError = false, string sNameExtension = null)
        {
            // With sNameExtension "Scale", the title becomes the resource name followed by " -
            // Scale"; null leaves just the resource name.
            string sDlgName = sNameExtension == null ? Properties.Resources.Name : $"{Properties.Resources.Name} - {sNameExtension}";

            // The error flag picks between the error dialog helper and the information dialog
            // helper.
            if (bIsError) p.ShowError(sDlgName);
            else p.ShowInfo(sDlgName);
        }
        #endregion
    }
}
