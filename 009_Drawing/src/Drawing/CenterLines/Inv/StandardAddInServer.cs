/*
 * Inventor add-in that adds centerline commands to the drawing ribbon. The static constructor
 * prepares the logger before any instance exists. Activate checks the Inventor version, loads the
 * saved options and the icon, and checks the licence. Only with a licence does it register Create
 * and Options and subscribe to document saves. The save handler can then run Create before each
 * drawing is saved. Deactivate undoes the subscription and stores the options. The options object
 * and the Create command are shared between Activate, the save handler and Deactivate.
 */
using PelsaVel.Autodesk.Apps.Inventor;
using PelsaVel.Autodesk.Apps.Inventor.Commands;
using PelsaVel.Framework.UI.WPF.Utilities;
using PelsaVel.LoggerConfiguration;
using Drawing.CenterLines.Inv.Commands;
using Drawing.CenterLines.Inv.Properties;
using Drawing.CenterLines.Inv.ViewModels;
using Drawing.CenterLines.Inv.Views;
using Inventor;
using NLog;
using System;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;

namespace Drawing.CenterLines.Inv
{
    [Guid("F78812D9-9C38-44AD-AB22-E4F0E1F82224")]
    [InventorAddIn("DrawingCenterLinesInventor", "CAD.Inventor.DrawingCenterLinesInventor")]
    public partial class StandardAddInServer : InventorAddIn, IRibbonPanelProvider
    {
        /// <summary>
        /// Static so that it already exists when the instance constructor passes it to the base
        /// class.
        /// </summary>
        private static readonly Logger _logger;
        private CreateCommand _createCommand;
        private OptionsCommand _optionsCommand;
        /// <summary>
        /// Null until Activate gets past the version check; Deactivate saves it only if it was
        /// loaded.
        /// </summary>
        private ApplSettings _applSettings;
        /// <summary>
        /// Loaded from the embedded resource "CenterLines.ico" found next to this type's namespace,
        /// and used both as AppIcon and as the icon of both buttons.
        /// </summary>
        private Icon _icon32;

        // the Inventor version the framework checks
        private const string T_INV_VERSION = "2017";

        public override string AppDisplayName => Properties.Resources.Name;

        public override string AppShortDescription => Properties.Resources.Description;
        public override Icon AppIcon => _icon32;

        public ApplSettings ApplSettings => _applSettings;

        static StandardAddInServer()
        {

            _logger = LogManager.GetLogger("CreateAutomatedCenterlines2019");

            // Logger Configuration
            try
            {
                // The file name is LoggerPath, the logger name and ".log" joined with no
                // separator, so LoggerPath must end in a path separator.
                ZALTEROLoggerConfiguration.CreateNLogConfiguration(Properties.Settings.Default.LoggerPath + _logger.Name + ".log", _logger.Name, NLogLogLevel.Debug);
            }
            catch
            {
                // Ignore exceptions due to NLog not configured!!!
            }
        }
        public StandardAddInServer() : base(_logger, true)
        {
        }

        /// <summary>
        /// Loads the options, checks the licence and puts the Create and Options buttons on the
        /// drawing ribbon; without a licence only Licence and About are added.
        /// </summary>
        public override void Activate(ApplicationAddInSite addInSiteObject, bool firstTime)
        {
            base.Activate(addInSiteObject, firstTime);

            _logger.Info("Activate AddIn");
            _logger.Info("Invertor version: " + InventorApplication.SoftwareVersion.DisplayVersion);
            // On a failed check the method returns before anything is registered, so
            // _createCommand stays null and Deactivate skips the unsubscribe.
            if (!CheckInventorVersion())
            {
                MsgBox(string.Format(Resources.InventorVersionRequired, T_INV_VERSION));
                return;
            }

            // Keeps options from an earlier activation; if the loader returns null, defaults are
            // used.
            _applSettings = _applSettings ?? AppSettingsProvider.LoadSettings<ApplSettings>() ?? new ApplSettings();

            _icon32 = _icon32 ?? new Icon(GetType(), "CenterLines.ico");

            // Without a licence neither command is created and no save handler is attached.
            if (!CheckLicense(30))
            {
                LicenseInfoCommand.Add(this, InventorRibbons.Drawing);
                AboutCommand.Add(this, InventorRibbons.Drawing);
                _logger.Info("No license. No commands will be created...");
                return;
            }

            _createCommand = new CreateCommand(this);
            // Each button gets a fixed internal name and the add-in guid as its client id, so the
            // two buttons stay apart within Inventor.
            _createCommand.CreateButton(Resources.NameCommand, "UICADsysDrawingCenterLinesCreate", CommandTypesEnum.kShapeEditCmdType, AddInGuid.ToString(),
                Resources.Description, Resources.Description, _icon32, ButtonDisplayEnum.kDisplayTextInLearningMode, false);
            UIManager.AddCommand(_createCommand, InventorRibbons.Drawing, InventorRibbonTab.AddIns, this);

            _optionsCommand = new OptionsCommand(this);
            _optionsCommand.CreateButton(Resources.Options, "UICADsysDrawingCenterLinesOptions", CommandTypesEnum.kFilePropertyEditCmdType, AddInGuid.ToString(),
                Resources.DescriptionOptions, Resources.DescriptionOptions, _icon32, ButtonDisplayEnum.kDisplayTextInLearningMode, false);
            UIManager.AddCommand(_optionsCommand, InventorRibbons.Drawing, InventorRibbonTab.AddIns, this);

            LicenseInfoCommand.Add(this, InventorRibbons.Drawing);
            AboutCommand.Add(this, InventorRibbons.Drawing);

            // Subscribed last, only on the licensed path, which is also the only path that sets
            // _createCommand.
            InventorApplication.ApplicationEvents.OnSaveDocument += OnSaveDocument;
        }

        /// <summary>
        /// Stores the options for the next start and leaves the save event.
        /// </summary>
        public override void Deactivate()
        {
            // A non-null _createCommand means Activate reached the subscription, so it serves as
            // the flag for unsubscribing.
            if (_createCommand != null)
                InventorApplication.ApplicationEvents.OnSaveDocument -= OnSaveDocument;

            if (_applSettings != null)
                AppSettingsProvider.SaveSettings(_applSettings);

            base.Deactivate();
        }

        /// <summary>
        /// Called for each command; all of them go to the one panel that this internal name and the
        /// add-in guid identify.
        /// </summary>
        public RibbonPanel GetRibbonPanel(Command command, RibbonTab ribbonTab)
        {
            return UIManager.GetOrCreateRibbonPanel(ribbonTab, Resources.Name, "PelsaVel_CreateAutomatedCenterlines_Inv_DEF_ADDIN_PANEL_2019", AddInGuid.ToString());
        }

        /// <summary>
        /// Acts only before a drawing is written, so the new centerlines are saved with it.
        /// HandlingCode always stays "not handled", which lets Inventor carry on with the save.
        /// </summary>
        private void OnSaveDocument(_Document DocumentObject, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
        {
            HandlingCode = HandlingCodeEnum.kEventNotHandled;
            if (DocumentObject is DrawingDocument)
            {
                if (BeforeOrAfter.Equals(EventTimingEnum.kBefore))
                {
                    _logger.Info("Before event OnSaveDocument ...");
                    // The option is read at every save, so a changed value applies to the next
                    // save without restarting.
                    if (!ApplSettings.CenterLinesWhenSaving) return;
                    if (_createCommand == null) return;
                    _createCommand.CallCreate();
                }
            }
        }
        /// <summary>
        /// Shows p as an error or as information, with the add-in name as the caption.
        /// </summary>
        public static void MsgBox(string p, bool bIsError = false)
        {
            if (bIsError)
                p.ShowError(Resources.Name);
            else
                p.ShowInfo(Resources.Name);
        }
        private CultureInfo SetLanguage()
        {
            CultureInfo enUS = CultureInfo.GetCultureInfo(InventorApplication.LanguageCode);
            Thread.CurrentThread.CurrentUICulture = enUS;
            Thread.CurrentThread.CurrentCulture = enUS;

            return enUS;
        }
    }
}
