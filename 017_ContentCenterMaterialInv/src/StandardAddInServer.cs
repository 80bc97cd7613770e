using System;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using PelsaVel.Autodesk.Apps.Inventor;
using PelsaVel.Autodesk.Apps.Inventor.Commands;
using ContentCenter.Material.Inv.Command;
using PelsaVel.LoggerConfiguration;
using NLog;
using Inventor;

namespace ContentCenter.Material.Inv
{
    [GuidAttribute("D09BE886-6F10-4566-B78C-7A757A31765F")]
    [InventorAddInAttribute("ContentCenterMaterialInventor", "CAD.Inventor.ContentCenterMaterialInventor")]
    public partial class StandardAddInServer : InventorAddIn, IRibbonPanelProvider
    {
        #region Implementation of InventorAddIn

        /// <summary>
        /// Name for the app in the plugin manager
        /// </summary>
        public override string AppDisplayName
        {
            get
            {
                return Properties.Resources.Name;
            }
        }

        /// <summary>
        /// description with text wrap for the app in the plugin manager
        /// </summary>
        public override string AppShortDescription
        {
            get
            {
                return Properties.Resources.Description;
            }
        }

        /// <summary>
        /// Display Icon for the Plug-in manager
        /// </summary>
        public override Icon AppIcon
        {
            get
            {
                return _icon32;
            }
        }

        #endregion

        /// <summary>
        /// The logger is created before any instance, so Activate can log from its first line. A
        /// failing log configuration is swallowed so that it cannot stop the add-in from loading.
        /// </summary>
        static StandardAddInServer()
        {
            _logger = LogManager.GetLogger("ContentCenterMaterialInv2022");
            try
            {
                // The log file name is the configured LoggerPath joined directly with the logger
                // name, so LoggerPath must end with a directory separator.
                ZALTEROLoggerConfiguration.CreateNLogConfiguration(Properties.Settings.Default.LoggerPath + _logger.Name + ".log", _logger.Name, NLogLogLevel.Off);
            }
            catch { }
        }

        #region Implementation of ApplicationAddInServer

        /// <summary>
        /// This method is called when the AddIn is loaded by Inventor.
        /// </summary>
        /// <param name="addInSiteObject">The Appliaction-Object, which loads the AddIn.</param>
        /// <param name="firstTime">True wenn die AddIn geladen wird. False wenn Inventor startet und die AddIn war beim vorigen Beenden aktiv.</param>
        public override void Activate(ApplicationAddInSite addInSiteObject, bool firstTime)
        {
            base.Activate(addInSiteObject, firstTime);

            Logger.Info("Activate AddIn");

            Logger.Info("Invertor version: " + InventorApplication.SoftwareVersion.DisplayVersion);

            // On a version mismatch the user is told the required version and no icon, commands or
            // ribbon buttons are created at all, so AppIcon stays null.
            if (!CheckInventorVersion())
            {
                MsgBox(string.Format(Properties.Resources.InventorVersionRequired, T_INV_VERSION));
                Logger.Info("Invertor version is not " + InventorApplication.SoftwareVersion.DisplayVersion);
            }
            else
            {
                // The icon is loaded only once per instance; it is shared by the plug-in manager
                // and the change button and is disposed in Deactivate.
                if (_icon32 == null) _icon32 = new Icon(GetType(), "Inhaltscenter.ico");

                // Without a licence only the licence-information and about buttons are added; the
                // material-change command, the caption change and the settings upgrade are
                // skipped.
                if (!CheckLicense(30))
                {
                    LicenseInfoCommand.Add(this, InventorRibbons.ID_3D_Model, InventorRibbonTab.ID_ToolsTab);
                    AboutCommand.Add(this, InventorRibbons.ID_3D_Model, InventorRibbonTab.ID_ToolsTab);
                    Logger.Info("No license. No commands will be created...");
                }
                else
                {
                    if (Properties.Settings.Default.ShowCaption) InventorApplication.Caption = Properties.Resources.CaptionName;

                    _changeCommand = new ChangeCommand(this);
                    _changeCommand.CreateButton(Properties.Resources.NameDlg, "UICADsysContentCenterMaterial", CommandTypesEnum.kFilePropertyEditCmdType, AddInGuid.ToString(), Properties.Resources.Description, Properties.Resources.Description, _icon32, ButtonDisplayEnum.kDisplayTextInLearningMode);

                    // The command is registered after CreateButton, because the button it places
                    // on the ribbon must already exist.
                    UIManager.AddCommand(_changeCommand, InventorRibbons.ID_3D_Model, InventorRibbonTab.ID_ToolsTab, this, true);

                    LicenseInfoCommand.Add(this, InventorRibbons.ID_3D_Model, InventorRibbonTab.ID_ToolsTab);
                    AboutCommand.Add(this, InventorRibbons.ID_3D_Model, InventorRibbonTab.ID_ToolsTab);

                    // UpdateSettings is cleared and saved right after Upgrade, so settings from an
                    // earlier install are carried over only once; later loads skip this block
                    // until the flag is true again.
                    if (Properties.Settings.Default.UpdateSettings)
                    {
                        Properties.Settings.Default.Upgrade();
                        Properties.Settings.Default.UpdateSettings = false;
                        Properties.Settings.Default.Save();
                    }
                }
            }
        }


        /// <summary>
        /// Method is called when an Add-In is unloaded. This can be because Inventor is
        /// unloading or because a user is manually unloading an Add-In through the Add-Ins
        /// dialog box.
        /// </summary>
        public override void Deactivate()
        {
            _icon32?.Dispose();
            base.Deactivate();
        }

        #endregion

        #region IRibbonPanelProvider Members
        /// <summary>
        /// Gets the <see cref="RibbonPanel"/> specified by a call to
        /// InventorAddIn.UIManager.AddRibbonPanel(this).
        /// </summary>
        /// <param name="command">Command name in that panel is executed</param>
        /// <param name="ribbonTab">The <see cref="RibbonTab"/> that contains the <see cref="RibbonPanel"/>.</param>
        /// <returns>The panel for the RibbonPanelProvider</returns>
        public RibbonPanel GetRibbonPanel(PelsaVel.Autodesk.Apps.Inventor.Commands.Command command, RibbonTab ribbonTab)
        {
            // The panel ID is fixed, so every command of this add-in on the same tab lands in one
            // shared panel instead of a new one per call.
            return UIManager.GetOrCreateRibbonPanel(ribbonTab, Properties.Resources.Name, "PelsaVel_CONTENTCENTER_MATERIAL_ADDIN_PANEL_2022", AddInGuid.ToString());
        }
        #endregion

        #region LicMan
        public override void LicenseWasActivated()
        {
            base.LicenseWasActivated();
        }

        public override void LicenseWasDeactivated()
        {
            base.LicenseWasDeactivated();
        }
        #endregion

        #region private methods

        /// <summary>
        /// UI culture and formatting culture are both set from Inventor's language code, so
        /// resources and number formats follow the Inventor language on the calling thread.
        /// </summary>
        private CultureInfo SetLanguage()
        {
            CultureInfo ci = CultureInfo.GetCultureInfo(InventorApplication.LanguageCode);
            Thread.CurrentThread.CurrentUICulture = ci;
            Thread.CurrentThread.CurrentCulture = ci;
            return ci;
        }

        /// <summary>
        /// The caption is always the add-in name; when sNameExtension is given it is appended after
        /// " - ".
        /// </summary>
        public static void MsgBox(String p, bool bIsError = false, string sNameExtension = null)
        {
            if (sNameExtension == null)
                System.Windows.Forms.MessageBox.Show(p, Properties.Resources.Name, MessageBoxButtons.OK, bIsError ? MessageBoxIcon.Error : MessageBoxIcon.Information);
            else
                System.Windows.Forms.MessageBox.Show(p, Properties.Resources.Name + " - " + sNameExtension, MessageBoxButtons.OK, bIsError ? MessageBoxIcon.Error : MessageBoxIcon.Information);
        }
        #endregion
    }
}
