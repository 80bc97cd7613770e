/*
 * Implements the Inventor add-in entry point that builds the add-in's ribbon commands when
 * Inventor activates it. Activation logs the host version and stops if the version check fails. It
 * then loads the icon and runs a license check. Without a license it adds only the license info
 * and about commands. With one, it creates the show command button and, on first activation only,
 * places it on the file ribbon with those two commands. A logger created in the static constructor
 * is handed to the base class, GetRibbonPanel supplies the panel the commands go into, and
 * Deactivate releases the icon.
 */
using PelsaVel.Autodesk.Apps.Inventor;
using PelsaVel.Autodesk.Apps.Inventor.Commands;
using PelsaVel.Framework.UI.WPF.Utilities;
using PelsaVel.LoggerConfiguration;
using Inventor;
using NLog;
using Show.References.Inv.Commands;
using System;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;

namespace Show.References.Inv
{
    [Guid("9FE31DA5-C8FD-4737-8581-A4332337F801")]
    [InventorAddInAttribute("ShowReferencesInventor", "CAD.Inventor.ShowReferencesInventor")]
    public partial class StandardAddInServer : InventorAddIn, IRibbonPanelProvider
    {
        #region overrides

        public override string AppDisplayName => Properties.Resources.Name;

        public override string AppShortDescription => Properties.Resources.Description;

        public override Icon AppIcon => _icon;

        #endregion

        /// <summary>
        /// Runs once before the first instance is built, so _logger already exists when the
        /// instance constructor passes it to the base class. The empty catch keeps a logging setup
        /// failure from escaping, since a static constructor that throws leaves the whole type
        /// unusable.
        /// </summary>
        static StandardAddInServer()
        {
            _logger = LogManager.GetLogger("ShowRefInv2020");
            try
            {
                // The log path is the configured prefix joined directly to the logger name, so a
                // LoggerPath of "Logs\" gives "Logs\ShowRefInv2020.log". The prefix therefore has
                // to end with a separator.
                ZALTEROLoggerConfiguration.CreateNLogConfiguration($"{Properties.Settings.Default.LoggerPath}{_logger.Name}.log", _logger.Name, NLogLogLevel.Trace);
            }
            catch { }
        }

        public StandardAddInServer() : base(_logger, true) { }

        #region Public Methods
        public override void Activate(ApplicationAddInSite addInSiteObject, bool firstTime)
        {
            base.Activate(addInSiteObject, firstTime);

            this.Logger.Info("Activate AddIn");
            this.Logger.Info($"Invertor version: {InventorApplication.SoftwareVersion.DisplayVersion}");
            // When the version check fails, the user is told and activation ends before the icon,
            // the license check or any command is set up.
            if(!CheckInventorVersion())
            {
                MsgBox(string.Format(Properties.Resources.InventorVersionRequired, T_INV_VERSION));
                this.Logger.Info($"Invertor version is not {InventorApplication.SoftwareVersion.DisplayVersion}");
                return;
            }

            // The icon is loaded from an embedded resource and kept until Deactivate disposes it;
            // a later activation loads it again.
            if (_icon is null) _icon = new Icon(this.GetType(), "ShowReferences.ico");

            // Without a license, only the license info and about entries go on the ribbon and the
            // show command is never created.
            if (!this.CheckLicense(30))
            {
                LicenseInfoCommand.Add(this, InventorRibbons.FileRibbon, InventorRibbonTab.TabNone);
                AboutCommand.Add(this, InventorRibbons.FileRibbon, InventorRibbonTab.TabNone);
                this.Logger.Info("No license. No commands will be created...");
                return;
            }

            if (Properties.Settings.Default.ShowCaption)
                this.InventorApplication.Caption = Properties.Resources.CaptionName;

            // The button is created on every activation, but it is placed on the ribbon, together
            // with the license and about commands, only when firstTime is true.
            _showCommand = new ShowCommand(this);
            _showCommand.CreateButton(Properties.Resources.NameDlg, "UICADsysShowReferences", CommandTypesEnum.kFilePropertyEditCmdType, this.AddInGuid.ToString(),
                Properties.Resources.Description, Properties.Resources.Description, _icon,  ButtonDisplayEnum.kDisplayTextInLearningMode,
                false);

            if (firstTime)
            {
                this.UIManager.AddCommand(
                    _showCommand, 
                    InventorRibbons.FileRibbon, InventorRibbonTab.TabNone, this, true);
                LicenseInfoCommand.Add(this, InventorRibbons.FileRibbon, InventorRibbonTab.TabNone);
                AboutCommand.Add(this, InventorRibbons.FileRibbon, InventorRibbonTab.TabNone);
            }
            // UpdateSettings works as a one-shot flag: Upgrade carries over earlier settings, then
            // the flag is cleared and saved so later activations skip the upgrade.
            if (Properties.Settings.Default.UpdateSettings)
            {
                Properties.Settings.Default.Upgrade();
                Properties.Settings.Default.UpdateSettings = false;
                Properties.Settings.Default.Save();
            }
        }
        public override void Deactivate()
        {
            _icon?.Dispose();
            _icon = null;
            base.Deactivate();
        }

        /// <summary>
        /// Each command and tab is sent to the same panel request, keyed by the fixed internal name
        /// and the add-in GUID and titled with the resource name.
        /// </summary>
        public RibbonPanel GetRibbonPanel(Command command, RibbonTab ribbonTab) => this.UIManager.GetOrCreateRibbonPanel(ribbonTab
            , Properties.Resources.Name, "PelsaVel_SHOW_REF_Inv_DEF_ADDIN_PANEL_2020", this.AddInGuid.ToString());

        public override void LicenseWasActivated()
        {
            base.LicenseWasActivated();
        }

        public override void LicenseWasDeactivated()
        {
            base.LicenseWasDeactivated();
        }

        #endregion

        /// <summary>
        /// Applies the host's language code to both the UI and formatting culture of the calling
        /// thread and returns that culture.
        /// </summary>
        private CultureInfo SetLanguage()
        {
            var ci = CultureInfo.GetCultureInfo(this.InventorApplication.LanguageCode);
            Thread.CurrentThread.CurrentUICulture = ci;
            Thread.CurrentThread.CurrentCulture = ci;
            return ci;
        }

        /// <summary>
        /// Uses the add-in name as the caption, showing an error dialog when bIsError is true and
        /// an information dialog otherwise.
        /// </summary>
        public static void MsgBox(string p, bool bIsError = false)
        {
            if (bIsError)
            {
                WindowExtensions.ShowError(p, Properties.Resources.Name);
                return;
            }
            WindowExtensions.ShowInfo(p, Properties.Resources.Name);
        }
        }
    public enum ZALTERODocumentType
    {
        Assembly,
        Part,
        Drawing,
        Root
    }
}
