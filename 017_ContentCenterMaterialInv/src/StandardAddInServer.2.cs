/*
 * Runs the add-in's startup and shutdown inside Inventor. A static constructor sets up file
 * logging once per process. Activate checks the Inventor version and then the license before it
 * adds the material-change button and the license-info and about commands to the part ribbon's
 * tools tab. GetRibbonPanel gives those commands their shared panel, keyed by the add-in GUID. The
 * icon loaded in Activate is used by the button and the app info and is disposed in Deactivate.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using NLog;
using PelsaVel.LoggerConfiguration;
using ADInv = Inventor;
using PelsaVel.Autodesk.Apps.Inventor;
using PelsaVel.Autodesk.Apps.Inventor.Commands;
using PelsaVel.Autodesk.Apps.Inventor.Models;

namespace ContentCenter.Material.Inv
{
    [Guid("863B4BFC-8E08-4A75-BF4B-C2EC3885ED8D")]
    [InventorAddIn("ContentCenterMaterialInventor", "CAD.Inventor.ContentCenterMaterialInventor")]
    public partial class StandardAddInServer : InventorAddIn, IRibbonPanelProvider
    {
        public override string AppDisplayName => Properties.Resources.Name;
        public override string AppShortDescription => Properties.Resources.Description;
        public override Icon AppIcon => _icon32;

        static StandardAddInServer()
        {
            // The logger name also names the log file, giving LoggerPath plus that name plus
            // ".log".
            _logger = LogManager.GetLogger("ContentCenterMaterialInv2018");
            try
            {
                // The empty catch keeps a logging setup failure from escaping the static
                // constructor, which would otherwise leave the whole type unusable.
                ZALTEROLoggerConfiguration.CreateNLogConfiguration(Properties.Settings.Default.LoggerPath + _logger.Name + ".log", _logger.Name, NLogLogLevel.Trace);
            }
            catch
            {
            }
        }

        public override void Activate(ADInv.ApplicationAddInSite addInSiteObject, bool firstTime)
        {
            base.Activate(addInSiteObject, firstTime);
            Logger.Info("Activate AddIn");
            Logger.Info("Invertor version: " + InventorApplication.SoftwareVersion.DisplayVersion);

            // On a version mismatch the add-in stays loaded but has no icon and no commands.
            if (!CheckInventorVersion())
            {
                MsgBox(string.Format(Properties.Resources.InventorVersionRequired, T_INV_VERSION));
                Logger.Info("Invertor version is not " + InventorApplication.SoftwareVersion.DisplayVersion);
                return;
            }

            // The icon comes from an embedded resource and is only created when the field is still
            // null.
            if (_icon32 == null) _icon32 = new Icon(GetType(), "Inhaltscenter.ico");

            // Without a license, only the license-info and about commands are added, so the user
            // can still reach licensing.
            if (!CheckLicense(30))
            {
                PelsaVel.Autodesk.Apps.Inventor.Commands.LicenseInfoCommand.Add(this, InventorRibbons.PartRibbon, InventorRibbonTab.ToolsTab, null);
                PelsaVel.Autodesk.Apps.Inventor.Commands.AboutCommand.Add(this, InventorRibbons.PartRibbon, InventorRibbonTab.ToolsTab, null);
                Logger.Info("No license. No commands will be created...");
                return;
            }

            if (Properties.Settings.Default.ShowCaption) InventorApplication.Caption = Properties.Resources.CaptionName;

            // The button is created first and only then placed on the ribbon. This class is passed
            // as the panel provider.
            _changeCommand = new Command.ChangeCommand(this);
            _changeCommand.CreateButton(Properties.Resources.NameDlg, "UICADsysContentCenterMaterial", ADInv.CommandTypesEnum.kFilePropertyEditCmdType, AddInGuid.ToString(), Properties.Resources.Description, Properties.Resources.Description, _icon32, ADInv.ButtonDisplayEnum.kDisplayTextInLearningMode, false);
            UIManager.AddCommand(_changeCommand, InventorRibbons.PartRibbon, InventorRibbonTab.ToolsTab, this, true);

            PelsaVel.Autodesk.Apps.Inventor.Commands.LicenseInfoCommand.Add(this, InventorRibbons.PartRibbon, InventorRibbonTab.ToolsTab, null);
            PelsaVel.Autodesk.Apps.Inventor.Commands.AboutCommand.Add(this, InventorRibbons.PartRibbon, InventorRibbonTab.ToolsTab, null);

            // ApplicationSettingsBase.Upgrade copies values from a previously installed version's
            // settings. Clearing the flag and saving makes this run once.
            if (Properties.Settings.Default.UpdateSettings)
            {
                Properties.Settings.Default.Upgrade();
                Properties.Settings.Default.UpdateSettings = false;
                Properties.Settings.Default.Save();
            }
        }

        public override void Deactivate()
        {
            // The null-conditional covers activations that returned before the icon was loaded.
            _icon32?.Dispose();
            base.Deactivate();
        }

        public ADInv.RibbonPanel GetRibbonPanel(PelsaVel.Autodesk.Apps.Inventor.Commands.Command command, ADInv.RibbonTab ribbonTab)
        {
            // The panel is looked up by its internal name and only created if missing, so every
            // command lands in one panel.
            return UIManager.GetOrCreateRibbonPanel(ribbonTab, Properties.Resources.Name, "PelsaVel_CONTENTCENTER_MATERIAL_ADDIN_PANEL_2018", AddInGuid.ToString());
        }

        public override void LicenseWasActivated()
        {
            base.LicenseWasActivated();
        }

        public override void LicenseWasDeactivated()
        {
            base.LicenseWasDeactivated();
        }

        /// <summary>
        /// Sets both the UI culture and the formatting culture from Inventor's language code. An
        /// unknown code makes GetCultureInfo throw CultureNotFoundException.
        /// </summary>
        private CultureInfo SetLanguage()
        {
            // Object of CultureInfo
            CultureInfo newCulture = CultureInfo.GetCultureInfo(InventorApplication.LanguageCode);
            Thread.CurrentThread.CurrentUICulture = newCulture;//Changing current thread culture by setting new culture to Current thread.
            Thread.CurrentThread.CurrentCulture = newCulture;
            return newCulture;
        }

        /// <summary>
        /// The caption is the add-in name, with " - " and the extension appended when one is given.
        /// For example, "Export" gives "Name - Export". bIsError selects the error icon instead of
        /// the information icon.
        /// </summary>
        public static void MsgBox(string p, bool bIsError = false, string sNameExtension = null)
        {
            if (sNameExtension == null) MessageBox.Show(p, Properties.Resources.Name, MessageBoxButtons.OK, bIsError ? MessageBoxIcon.Error : MessageBoxIcon.Information);
            else MessageBox.Show(p, Properties.Resources.Name + " - " + sNameExtension, MessageBoxButtons.OK, bIsError ? MessageBoxIcon.Error : MessageBoxIcon.Information);
        }
    }

}
