/*
 * Implements the Inventor add-in. Loading the type configures NLog. Activate checks the Inventor
 * version and a licence, then adds the Table and Options buttons to the drawing ribbon and hooks
 * the document save event. Before a drawing is saved, the handler refreshes the tables on all
 * sheets, but only if the user enabled that option. Static helpers return the column titles and
 * turn stored option strings back into enums, with defaults when a string does not parse.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using Inventor;
using PelsaVel.Autodesk.Apps.Inventor;
using PelsaVel.Autodesk.Apps.Inventor.Commands;
using PelsaVel.LoggerConfiguration;
using NLog;
using FitSize.Table.Inv.Commands;
using FitSize.Table.Inv.Properties;
using System.Globalization;
using System.Threading;
using PelsaVel.Framework.UI.WPF.Utilities;
using System.Windows;

namespace FitSize.Table.Inv
{
    [GuidAttribute("C52D9C7E-B2F7-481B-8850-2051A1605B6D")]
    [InventorAddInAttribute("FitSizeTableInventor", "CAD.Inventor.FitSizeTableInventor")]
    public partial class StandardAddInServer : InventorAddIn, IRibbonPanelProvider
    {
        #region Initialisation

        /// <summary>
        /// This field is static so the static constructor can configure it before any instance
        /// exists, because the instance constructor passes it to the base class.
        /// </summary>
        internal static readonly Logger _logger;
        private Icon _icon32;
        private TableCommand _tableCommand;
        private OptionsCommand _optionsCommand;

        // the Inventor version the framework checks
        private const string T_INV_VERSION = "2017";

        /// <summary>
        /// The name with the add-in's version, as Resources.Name sets it out.
        /// </summary>
        internal static string DisplayName => string.Format(Resources.Name, Resources.FitSizeTable, typeof(StandardAddInServer).Assembly.GetName().Version);

        public override string AppDisplayName
        {
            get { return DisplayName; }
        }

        public override string AppShortDescription
        {
            get { return Resources.DescriptionTable; }
        }

        /// <summary>The application icon representing this plug-in.</summary>
        /// <returns>An icon that is a windows file icon (.ico).</returns>
        public override Icon AppIcon
        {
            get { return _icon32; }
        }

        #endregion

        #region Start logging (NLog)
        /// <summary>
        /// This runs once, before the first instance is created. The log file is named from
        /// Settings.LoggerPath followed by the logger name and ".log".
        /// </summary>
        static StandardAddInServer()
        {
            _logger = LogManager.GetLogger("FitSizeTable2019");
            try
	        {
                NLogLogLevel logLevel = NLogLogLevel.Info;
                // Any failure here is swallowed. An exception escaping a static constructor would
                // make the type unusable and the add-in could not load.
                PelsaVel.LoggerConfiguration.ZALTEROLoggerConfiguration.CreateNLogConfiguration(Settings.Default.LoggerPath + _logger.Name + ".log", _logger.Name, logLevel);
	        }
	        catch {}
        }
        #endregion

        public StandardAddInServer() : base(_logger, true)
        {
        }

        /// <summary>
        /// Checks the licence and puts the Table and Options buttons on the drawing ribbon; without
        /// a licence only Licence and About are added.
        /// </summary>
        public override void Activate(ApplicationAddInSite addInSiteObject, bool firstTime)
        {
            base.Activate(addInSiteObject, firstTime);

            _logger.Info("Activate AddIn");
            _logger.Info("Invertor version: " + InventorApplication.SoftwareVersion.DisplayVersion);
            // An unsupported version returns early, so no buttons are added and the save event is
            // not hooked.
            if (!CheckInventorVersion())
            {
                MsgBox(Resources.InventorVersionRequired);
                return;
            }

            // The ?? operator keeps the icon already loaded when Activate runs again.
            _icon32 = _icon32 ?? new Icon(GetType(), "FitSizeTable.ico");

            // Without a licence only the Licence and About commands are added, and the save event
            // is never hooked.
            if (!CheckLicense(30))
            {
                LicenseInfoCommand.Add(this, InventorRibbons.Drawing);
                AboutCommand.Add(this, InventorRibbons.Drawing);
                _logger.Info("No license. No commands will be created...");
                return;
            }

            _tableCommand = new TableCommand(this);
            // The add-in GUID is passed as the client id so the button belongs to this add-in.
            _tableCommand.CreateButton(Resources.FitSizeTable, "UICADsysFitSizeTable", CommandTypesEnum.kShapeEditCmdType, AddInGuid.ToString(),
                DisplayName, DisplayName, _icon32, ButtonDisplayEnum.kDisplayTextInLearningMode, false);
            // The add-in itself is passed as the IRibbonPanelProvider for placing the command.
            UIManager.AddCommand(_tableCommand, InventorRibbons.Drawing, InventorRibbonTab.AddIns, this);

            _optionsCommand = new OptionsCommand(this);
            _optionsCommand.CreateButton(Resources.Options, "UICADsysFitSizeTableOptions", CommandTypesEnum.kFilePropertyEditCmdType, AddInGuid.ToString(),
                Resources.Options, Resources.Options, _icon32, ButtonDisplayEnum.kDisplayTextInLearningMode, false);
            UIManager.AddCommand(_optionsCommand, InventorRibbons.Drawing, InventorRibbonTab.AddIns, this);

            LicenseInfoCommand.Add(this, InventorRibbons.Drawing);
            AboutCommand.Add(this, InventorRibbons.Drawing);

            // The save event is hooked only on the licensed path, after _tableCommand exists.
            InventorApplication.ApplicationEvents.OnSaveDocument += OnSaveDocument;

            // The upgrade runs once: the flag is cleared and saved right after Upgrade.
            if (Settings.Default.UpdateSettings)
            {
                Settings.Default.Upgrade();
                Settings.Default.UpdateSettings = false;
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// Leaves the save event.
        /// </summary>
        public override void Deactivate()
        {
            // Removes the handler that Activate added.
            InventorApplication.ApplicationEvents.OnSaveDocument -= OnSaveDocument;

            base.Deactivate();
        }

        #region Methods

        /// <summary>Gets or creates the ribbon panel of this add-in on the given tab.</summary>
        /// <param name="command">The command.</param>
        /// <param name="ribbonTab">The ribbon tab.</param>
        /// <returns>The ribbon panel.</returns>
        public RibbonPanel GetRibbonPanel(Command command, RibbonTab ribbonTab)
        {
            // The panel name and internal id are fixed, so every command of this add-in shares one
            // panel on a given tab.
            return UIManager.GetOrCreateRibbonPanel(ribbonTab, DisplayName, "PelsaVel_FitSizeTable_Inv_DEF_ADDIN_PANEL_2019", AddInGuid.ToString());
        }

        /// <summary>Handle the save document event.</summary>
        /// <param name="DocumentObject">The document object.</param>
        /// <param name="BeforeOrAfter">Before or after Event Timing.</param>
        /// <param name="Context">Context name value map.</param>
        /// <param name="HandlingCode">Handling code enumerator.</param>
        private void OnSaveDocument(_Document DocumentObject, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
        {
            // The handler always reports the event as not handled, so Inventor goes on with the
            // save.
            HandlingCode = HandlingCodeEnum.kEventNotHandled;
            if (DocumentObject is DrawingDocument)
            {
                // Only the kBefore timing acts, so the table is updated before the file is written
                // and the update is saved with it.
                if (BeforeOrAfter.Equals(EventTimingEnum.kBefore))
                {
                    _logger.Info("Before event OnSaveDocument ...");
                    if (!Settings.Default.RefreshBySaveEvent)
                        return;
                    // The command is created on demand if it does not exist yet.
                    if (_tableCommand == null)
                        _tableCommand = new TableCommand(this);
                    // Passing true updates all sheets, while the ribbon button updates only the
                    // active sheet.
                    _tableCommand.Start(true);
                }
            }
        }

        /// <summary>
        /// The titles are returned in order: nominal size, fit size, deviation, maximum, minimum.
        /// Each call builds a new array, so a caller can change it without affecting others.
        /// </summary>
        public static string[] GetColumnsTitles()
        {
            string[] titles = {Resources.NominalSize, Resources.FitSize, Resources.Deviation, Resources.Maximum, Resources.Minimum};
            return titles;
        }

        public static ViewModels.OptionsViewModel.PositionTypeEnum GetStoredPositionValue()
        {
            try
            {
                // Enum.Parse is case-sensitive and throws on null, empty or unknown names, which
                // all end in the RightDown default. A numeric string such as "7" still parses,
                // even if no member has that value.
                return (ViewModels.OptionsViewModel.PositionTypeEnum)Enum.Parse(typeof(ViewModels.OptionsViewModel.PositionTypeEnum), Settings.Default.CurrentPositionOption);
            }
            catch
            {
                return ViewModels.OptionsViewModel.PositionTypeEnum.RightDown;
            }
        }

        internal static ViewModels.OptionsViewModel.SortDirectionTypEnum GetStoredDirection1Value()
        {
            try
            {
                // If SortDirection1 cannot be parsed, Ascending is used.
                return (ViewModels.OptionsViewModel.SortDirectionTypEnum)Enum.Parse(typeof(ViewModels.OptionsViewModel.SortDirectionTypEnum), Settings.Default.SortDirection1);
            }
            catch
            {
                return ViewModels.OptionsViewModel.SortDirectionTypEnum.Ascending;
            }
        }

        internal static ViewModels.OptionsViewModel.SortDirectionTypEnum GetStoredDirection2Value()
        {
            try
            {
                // SortDirection2 is parsed by the same rule, with Ascending as the fallback.
                return (ViewModels.OptionsViewModel.SortDirectionTypEnum)Enum.Parse(typeof(ViewModels.OptionsViewModel.SortDirectionTypEnum), Settings.Default.SortDirection2);
            }
            catch
            {
                return ViewModels.OptionsViewModel.SortDirectionTypEnum.Ascending;
            }
        }
        /// <summary>
        /// The message box caption is always DisplayName. bIsError chooses between the error and
        /// info display helpers.
        /// </summary>
        public static void MsgBox(string p, bool bIsError = false)
        {
            if (bIsError)
                p.ShowError(DisplayName, null);
            else
                p.ShowInfo(DisplayName);
        }
        #endregion

        #region Language internationalization
        /// <summary>
        /// Builds the culture from Inventor's language code. GetCultureInfo throws
        /// CultureNotFoundException for an unknown code.
        /// </summary>
        private CultureInfo SetLanguage()
        {
			// set language
			CultureInfo ci = CultureInfo.GetCultureInfo(InventorApplication.LanguageCode);
			// Setting the UI culture drives resource lookup, and setting the culture drives number
			// and date formatting on this thread.
			Thread.CurrentThread.CurrentUICulture = ci;
			Thread.CurrentThread.CurrentCulture = ci;
            return ci;
        }
        #endregion
    }
}
