using System;
using System.Drawing;
using Inventor;
using System.Runtime.InteropServices;

using System.Globalization;
using System.Threading;

using PelsaVel.Autodesk.Apps.Inventor;
using PelsaVel.Autodesk.Apps.Inventor.Commands;
using PelsaVel.LoggerConfiguration;
using BOM.Thumb_Export.Inv.Commands;

using System.Windows.Forms;
using NLog;

namespace BOM.Thumb_Export.Inv
{
    /// <summary>
    /// This is the primary AddIn Server class that implements the ApplicationAddInServer interface
    /// that all Inventor AddIns are required to implement. The communication between Inventor and
    /// the AddIn is via the methods on this interface.
    /// </summary>
    [Guid("3E9A8685-8EB3-412A-98CE-55A199939225")]
    [InventorAddIn("BOMThumbExportInventor", "CAD.Inventor.BOMThumbExportInventor")]
	public partial class StandardAddInServer : InventorAddIn, IRibbonPanelProvider
    {
		#region CODE GENERATED WHILE CREATING THE ADDIN...
		/// <summary>
		/// Add-in name and description come from resources, so they follow the UI culture.
		/// </summary>
		public override string AppDisplayName { get { return Properties.Resources.Name; } }
        public override string AppShortDescription { get { return Properties.Resources.Description; } }

        /// <returns>An Icon object for the Add-In dialog box.</returns>
        public override Icon AppIcon 
        { 
            get 
            { 
                // Null until Activate passes the version check and loads the icon.
                return _icon32; 
            } 
        }

        #endregion

        /// <summary>
        /// Shared by the static constructor and passed to the base constructor, so it must exist
        /// before any instance is created.
        /// </summary>
        static public NLog.Logger _logger;

        #region BUTTONS

        static StandardAddInServer()
        {
            // The logger name also forms the log file name, so renaming it moves the log.
            _logger = LogManager.GetLogger("BOMThumbInv2022");

            // A logging-setup failure is swallowed so the add-in still loads, just without file
            // logging.
            try
            {
                ZALTEROLoggerConfiguration.CreateNLogConfiguration(BOM.Thumb_Export.Inv.Properties.Settings.Default.LoggerPath
                    + _logger.Name + ".log", _logger.Name);
            }
            catch { }
        }

        /// <summary>
        /// The logger is handed to the base class, which exposes it as Logger.
        /// </summary>
        public StandardAddInServer()
            : base(_logger, true)
        {
        }

        public override void Activate(ApplicationAddInSite addInSiteObject, bool firstTime)
        {
            // Base activation must run first; it sets InventorApplication, used just below.
            base.Activate(addInSiteObject, firstTime);

            Logger.Info("Activate AddIn");

            Logger.Info("Invertor version: " + InventorApplication.SoftwareVersion.DisplayVersion);
            // On a wrong host version nothing is added to the ribbon and the icon stays null.
            if (!CheckInventorVersion())
            {
                MsgBox(string.Format(Properties.Resources.InventorVersionRequired, T_INV_VERSION), false);

                Logger.Info("Invertor version is not " + InventorApplication.SoftwareVersion.DisplayVersion);
                return;
            }

            // Only loaded once; the icon is an embedded resource looked up beside this type's
            // namespace.
            if (_icon32 == null)
                _icon32 = new Icon(GetType(), "ExcelThumbs.ico");

            //Setup the command, add it to the UI, and setup the event handler.

            if (!CheckLicense(30))
            {

                #region LICENSE, HELP

                // Without a licence only the licence and about commands are offered, so the user
                // can still activate a licence.
                LicenseInfoCommand.Add(
                      this
                    , InventorRibbons.Inventor
                    , InventorRibbonTab.RibbonToolsTab
                    , null);			// Panel(Group in the ribbon)

                AboutCommand.Add(
                      this
                    , InventorRibbons.Inventor
                    , InventorRibbonTab.RibbonToolsTab
                    , null);						// Panel(Group in the ribbon)

                #endregion

                Logger.Info("No license. No commands will be created...");
            }
            else
            {
                #region CREATE BUTTON / COMMAND

                // The window caption changes only with a licence and with the setting on.
                if (Properties.Settings.Default.ShowCaption)
                    InventorApplication.Caption = Properties.Resources.CaptionName;

                // The command is created before its button, and the button before it is placed on
                // the ribbon.
                _exportCommand = new ExportCommand(this);

                _exportCommand.CreateButton(
                    Properties.Resources.NameDlg
                    , "UICADsysBOM_Thumb_Export"
                    , Inventor.CommandTypesEnum.kFilePropertyEditCmdType
                    , AddInGuid.ToString()
                    , Properties.Resources.Description
                    , Properties.Resources.Description
                    , _icon32
                    , Inventor.ButtonDisplayEnum.kDisplayTextInLearningMode
                    , false
                    );

                // Add the export command to the ribbon.
                UIManager.AddCommand(
                      _exportCommand
                    , InventorRibbons.Inventor
                    , InventorRibbonTab.RibbonToolsTab
                    , this
                    , true						// Panel(Group in the ribbon) -->IRibbonPanelProvider-->GetRibbonPanel
                    );

                #endregion

                #region LICENSE, HELP

                LicenseInfoCommand.Add(
                      this
                    , InventorRibbons.Inventor
                    , InventorRibbonTab.RibbonToolsTab
                    , null);			// Panel(Group in the ribbon)

                AboutCommand.Add(
                      this
                    , InventorRibbons.Inventor
                    , InventorRibbonTab.RibbonToolsTab
                    , null);						// Panel(Group in the ribbon)

                #endregion

                #region SETTINGS UPGRADE

                // Upgrade copies settings from an older install once; clearing the flag and saving
                // stops a repeat on the next load.
                if (Properties.Settings.Default.UpdateSettings)
                {
                    Properties.Settings.Default.Upgrade();
                    Properties.Settings.Default.UpdateSettings = false;
                    Properties.Settings.Default.Save();
                }

                #endregion
            }
        }

        /// <summary>
        /// In OnDeactivate you can put all your clean-up code.
        /// </summary>
        public override void Deactivate()
        {
            // The icon field is static: cleared, so the next Activate loads the icon again.
            _icon32?.Dispose();
            _icon32 = null;

            base.Deactivate();
        }

        #endregion

        /// <summary>
        /// Gets called from the "command" to create a RibbonPanel in the RibbonTab
        /// the command is passed back to the AddIn and can be evaluated.
        /// </summary>
        /// <param name="command">command = exportCommand</param>
        /// <param name="ribbonTab">e.g. AssemblyTab</param>
        /// <returns></returns>
        public RibbonPanel GetRibbonPanel(
              PelsaVel.Autodesk.Apps.Inventor.Commands.Command command
            , RibbonTab ribbonTab
        )
        {
            // Reuses the panel if present, keyed by this internal name, so the add-in's commands
            // share one panel.
            return UIManager.GetOrCreateRibbonPanel(
                  ribbonTab
                , Properties.Resources.Name
                , "PelsaVel_BOM_EXPORT_ADDIN_PANEL_2022"
                , this.AddInGuid.ToString()
                );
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
        /// Set culture and UI culture to language defined in AddIn.
        /// </summary>
        /// <returns>Instance of CultureInfo</returns>
        CultureInfo SetLanguage()
        {
            // Throws if the host language code is not a known culture.
            CultureInfo culture = CultureInfo.GetCultureInfo(InventorApplication.LanguageCode);
            Thread.CurrentThread.CurrentUICulture = culture;
            Thread.CurrentThread.CurrentCulture = culture;

            return culture;
        }

        /// <summary>
        /// Message box titled with the add-in name; the icon is Information unless bIsError is
        /// true.
        /// </summary>
        public static void MsgBox(string p, bool bIsError = false)
        {
			MessageBox.Show(p, Properties.Resources.Name, MessageBoxButtons.OK, bIsError ? MessageBoxIcon.Error : MessageBoxIcon.Information);
		}
	}
}
