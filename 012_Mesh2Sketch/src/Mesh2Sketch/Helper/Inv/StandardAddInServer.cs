/*
 * Inventor add-in entry point. Activate checks the host version, loads persisted settings and
 * checks a license. It then registers the options and create-points buttons, plus license-info and
 * about entries, on the Tools ribbon tab, and Deactivate disposes the icon and saves the settings.
 * The add-in passes itself to UIManager.AddCommand as the panel provider, so GetRibbonPanel places
 * every command on one shared panel. Static helpers show message boxes, return the assembly
 * folder, read and cache this add-in's own settings section, and return the stored grid mode.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using PelsaVel.Autodesk.Apps.Inventor;
using PelsaVel.Autodesk.Apps.Inventor.Commands;
using PelsaVel.Autodesk.Apps.Settings;
using PelsaVel.Framework.UI.WPF.Utilities;
using Inventor;
using Mesh2Sketch.Helper.Inv.Commands;
using Mesh2Sketch.Helper.Inv.ViewModels;
using NLog;
using Application = System.Windows.Application;
using Exception = System.Exception;
using IApplicationAddInSite = Inventor.ApplicationAddInSite;

namespace Mesh2Sketch.Helper.Inv
{
    /// <summary>
    /// This GUID is the COM identity of the add-in class; changing it makes the host treat it as a
    /// different add-in.
    /// </summary>
    [Guid("4A15DDC2-F40F-41AF-A4AB-48EC60185BCF")]
    [InventorAddIn("Mesh2SketchInventor", "CAD.Inventor.Mesh2SketchInventor")]
    public class StandardAddInServer : InventorAddIn, IRibbonPanelProvider
    {
        /// <summary>
        /// Static because the static constructor and static helpers also log through it. Its Name
        /// also forms the log file name.
        /// </summary>
        internal static readonly NLog.Logger _logger = LogManager.GetLogger("Mesh2SketchInv2022");

        /// <summary>
        /// Only fills the message shown when CheckInventorVersion fails; the check itself does not
        /// read it.
        /// </summary>
        private const string T_INV_VERSION = "2017";

        /// <summary>
        /// Cache for GetApplicationSettings; it stays null after a failed read, so the next call
        /// tries again.
        /// </summary>
        private static ClientSettingsSection _cSettings = null;

        /// <summary>
        /// Created in Activate and shared by AppIcon and the create-points button; Deactivate
        /// disposes it and resets it to null, so a later activation builds a fresh one.
        /// </summary>
        private Icon _icon32;
        
        /// <summary>
        /// Null until Activate loads it; Deactivate writes it back through AppSettingsProvider.
        /// </summary>
        private ApplSettings _applSettings = null;

        private OptionsCommand _optionsCommand;

        private CreatePointsCommand _createPointsCommand;

        public override string AppDisplayName => Properties.Resources.Name;
        public override string AppShortDescription => Properties.Resources.DescriptionCreatePoints;

        public override Icon AppIcon => _icon32;

        public ApplSettings ApplSettings => _applSettings;

        /// <summary>
        /// Hands the shared logger and the flag true to the base add-in class.
        /// </summary>
        public StandardAddInServer() : base(_logger, true)
        {
        }

        /// <summary>
        /// Sets up file logging at LoggerPath + logger name + ".log", so with the logger named
        /// "Mesh2SketchInv2022" the file is "Mesh2SketchInv2022.log" appended to LoggerPath. Every
        /// exception is swallowed, because one escaping a static constructor would make the class
        /// unusable.
        /// </summary>
        static StandardAddInServer()
        {
            try
            {
                PelsaVel.LoggerConfiguration.ZALTEROLoggerConfiguration.CreateNLogConfiguration(Properties.Settings.Default.LoggerPath + _logger.Name + ".log", _logger.Name);
            }
            catch
            {
            }
        }

        public override void Activate(IApplicationAddInSite addInSiteObject, bool firstTime)
        {
            // Runs first because the steps below use InventorApplication, Logger and UIManager
            // from the base class.
            base.Activate(addInSiteObject, firstTime);

            Logger.Info($"Activate AddIn");
            Logger.Info($"Invertor version: {InventorApplication.SoftwareVersion.DisplayVersion}");

            // On a failed version check only a message is shown; settings, icon and commands are
            // never created.
            if(!CheckInventorVersion() )
            {
                MsgBox(string.Format(Properties.Resources.InventorVersionRequired, T_INV_VERSION), false);
                Logger.Info($"Invertor version is not {InventorApplication.SoftwareVersion.DisplayVersion}");
                return;
            }

            try
            {
                // The ?? keeps settings from an earlier activation, and the next line supplies
                // defaults when loading returns null.
                _applSettings = _applSettings ?? AppSettingsProvider.LoadSettings<ApplSettings>();
                _applSettings = _applSettings ?? new ApplSettings();
            }
            catch (Exception e)
            {
                // If loading throws, the user is shown the expected config file next to the add-in
                // assembly, and activation stops before any command exists.
                var sConfigFile = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Mesh2SketchInventor.config");
                WindowExtensions.ShowError(string.Format(Properties.Resources.WrongConfigFile, sConfigFile), Properties.Resources.Name, e);
                return;
            }

            // Loaded from an embedded resource scoped to this type's namespace; the ?? avoids a
            // second icon on repeated activation.
            _icon32 = _icon32 ?? new Icon(GetType(), @"Icon_Mesh.ico");
            
            //Abfrage der Lizenz
            if (!CheckLicense(30))
            {
                // Without a license only the license-info and about entries are added, and the
                // options and create-points commands are never built.
                LicenseInfoCommand.Add(this, InventorRibbons.ToolsTab);
                AboutCommand.Add(this, InventorRibbons.ToolsTab);
                Logger.Info($"No license. No commands will be created...");
                return;
            }

            if (Properties.Settings.Default.ShowCaption)
            { InventorApplication.Caption = Properties.Resources.CaptionName; }

            // Each command is constructed with this add-in, gets its button (unique internal name,
            // add-in GUID as client id, icon), then is added to the Tools tab with this as panel
            // provider.
            _optionsCommand = new OptionsCommand(this);
            _optionsCommand.CreateButton(Properties.Resources.NameOptions, "UICADsysMesh2SketchOptions",
                                        CommandTypesEnum.kFilePropertyEditCmdType, AddInGuid.ToString(), Properties.Resources.DescriptionOptions, Properties.Resources.DescriptionOptions,
                                        new Icon(GetType(), "Icon_Mesh-Options.ico"), ButtonDisplayEnum.kDisplayTextInLearningMode, false);
            UIManager.AddCommand(_optionsCommand, InventorRibbons.ToolsTab, InventorRibbonTab.None, this);

            _createPointsCommand = new CreatePointsCommand(this);
            _createPointsCommand.CreateButton(Properties.Resources.NameCreatePoints, "UICADsysMesh2SketchCreatePoints",
                                        CommandTypesEnum.kFilePropertyEditCmdType, AddInGuid.ToString(), Properties.Resources.DescriptionCreatePoints, Properties.Resources.DescriptionCreatePoints,
                                        _icon32, ButtonDisplayEnum.kDisplayTextInLearningMode, false);
            UIManager.AddCommand(_createPointsCommand, InventorRibbons.ToolsTab, InventorRibbonTab.None, this);

            LicenseInfoCommand.Add(this, InventorRibbons.ToolsTab);
            AboutCommand.Add(this, InventorRibbons.ToolsTab);

            // ApplicationSettingsBase.Upgrade copies user settings from a previous application
            // version. The flag is then cleared and saved, so the copy happens once rather than at
            // every start.
            if (Properties.Settings.Default.UpdateSettings)
            {
                Properties.Settings.Default.Upgrade();
                Properties.Settings.Default.UpdateSettings = false;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Icon first, then settings, then the base class, mirroring the reverse of Activate.
        /// </summary>
        public override void Deactivate()
        {
            //Dispose u. a.
            _icon32?.Dispose();
            _icon32 = null;

            //Releasing of external ressources
            AppSettingsProvider.SaveSettings(_applSettings);

            base.Deactivate();
        }

        #region IRibbonPanelProvider
        public RibbonPanel GetRibbonPanel(Command command, RibbonTab ribbonTab)
        {
            // The command argument is ignored. Every command gets the same panel on the given tab,
            // looked up or created by its internal name and the add-in GUID.
            return UIManager.GetOrCreateRibbonPanel(ribbonTab, Properties.Resources.Name, "PelsaVel_Mesh2Sketch_HELPER_INV_ADDIN_PANEL_2022", AddInGuid.ToString());
        }
        #endregion

        /// <summary>
        /// Passes straight to the base class; no extra handling here.
        /// </summary>
        public override void LicenseWasActivated()
        {
            base.LicenseWasActivated();
        }

        public override void LicenseWasDeactivated()
        {
            base.LicenseWasDeactivated();
        }

        #region Coordinated

        /// <summary>
        /// Builds a culture from the host's LanguageCode and sets both the UI culture and the
        /// formatting culture of the calling thread, so resource lookups and number formatting
        /// follow the host language.
        /// </summary>
        private CultureInfo SetLanguage()
        {
            //Lese Sprache
            var current = CultureInfo.GetCultureInfo(InventorApplication.LanguageCode);
            Thread.CurrentThread.CurrentUICulture = current;
            Thread.CurrentThread.CurrentCulture = current;

            return current;
        }
        #endregion

        #region Public
        public static void MsgBox(string p, bool bIsError = false, string sNameExtension = null)
        {
            // Caption is the add-in name, or "Name - extension" when sNameExtension is given;
            // bIsError picks the error or info dialog.
            var sCaption = sNameExtension == null ? Properties.Resources.Name : Properties.Resources.Name + " - " + sNameExtension;
            if (bIsError) WindowExtensions.ShowError(p, sCaption);
            else WindowExtensions.ShowInfo(p, sCaption);
        }

        public static ClientSettingsSection GetApplicationSettings()
        {
            //Kompletter Umweg über hier einzufügende Configurationsdatei
            if (_cSettings == null)
            {
                try
                {
                    // OpenExeConfiguration with the assembly path reads that path plus ".config",
                    // i.e. the add-in's own file, not the host executable's.
                    Configuration config = ConfigurationManager.OpenExeConfiguration(System.Reflection.Assembly.GetExecutingAssembly().Location);
                    ApplicationSettingsGroup appSettings = config.GetSectionGroup("applicationSettings") as ApplicationSettingsGroup;
                    _cSettings = appSettings.Sections["Mesh2Sketch.Helper.Inv.Properties.Settings"] as ClientSettingsSection;
                }
                catch (Exception)
                {
                    // Any failure, including a missing group or section, is logged and yields null
                    // without caching.
                    _logger.Info("Configurtion file wasn't read."); 
                    return null;
                }
            }

            return _cSettings;
        }

        internal static OptionsViewModel.GridTypeEnum GetStoredGridType()
        {
            try
            {
                // Parses the stored string by enum name. A numeric string is also accepted, and an
                // unknown or null value throws and falls back to Count.
                return (OptionsViewModel.GridTypeEnum)Enum.Parse(typeof(OptionsViewModel.GridTypeEnum),

                    Properties.Settings.Default.ByCountOrOffset);
            }
            catch
            {
                return OptionsViewModel.GridTypeEnum.Count;
            }
        }

        public static string GetApplicationsPath()
        {
            // Folder holding the add-in assembly, without a trailing separator.
            var location = Assembly.GetExecutingAssembly().Location;
            var pathName = Path.GetDirectoryName(location);
            return pathName; 
        }
        #endregion
    }
}
