using System.Runtime.InteropServices;
using System.Globalization;
using System.Threading;
using Inventor;
using System.Drawing;
using System.Reflection;
using Hole.Color.Inv.Commands;
using NLog;
using PelsaVel.Autodesk.Apps.Inventor;
using PelsaVel.LoggerConfiguration;
using Hole.Color.Inv.Actions;
using PelsaVel.Framework.UI.WPF.Utilities;
using PelsaVel.Autodesk.Apps.Inventor.Commands;

namespace Hole.Color.Inv
{
	/// <summary>
	/// This is the primary AddIn Server class that implements the ApplicationAddInServer interface 
	/// that all Inventor AddIns are required to implement. The communication between Inventor and 
	/// the AddIn is via the methods on this interface.
	/// </summary>
	[GuidAttribute("FDD81138-5EAB-40FF-8F3A-3A04ED5F3F4E")]
	[InventorAddInAttribute("HoleColorInventor", "CAD.Inventor.HoleColorInventor")]
	public class StandardAddInServer : InventorAddIn, IRibbonPanelProvider
	{
		//private class variables
		internal static Logger				_logger	= LogManager.GetLogger("HoleColorInv2022");
		private static Properties.Settings	_cSettings	= null;
		private static Icon					_icon32;

		/// <summary>
		/// The Inventor version the framework checks for, shown when another one runs.
		/// </summary>
		private const string T_INV_VERSION = "2017";

		private DefineConfigurationsCommand	_defineCommand;
		private AssignToleranceCommand		_assignCommand;
		private AutoColorCommand			_autoColorCommand;

		/// <summary>
		/// AppDisplayName
		/// </summary>
		public override string AppDisplayName
        {
            get
            {
                return Hole.Color.Inv.Properties.Resources.Name;
            }
        }

		/// <summary>
		/// AppShortDescription
		/// </summary>
		public override string AppShortDescription
        {
            get
            {
                return Hole.Color.Inv.Properties.Resources.DescriptionAssignTolerance; 
            }
        }

		/// <summary>
		/// AppIcon
		/// </summary>
		public override System.Drawing.Icon AppIcon
        {
            get
            {
                return _icon32;
            }
        }

		/// <summary>
		/// Static Initializer
		/// </summary>
		static StandardAddInServer()
        {
			try
            {
				// Logging is set up once per process, before any instance exists. A failure here
				// is swallowed so that a bad logger path cannot stop the add-in from loading.
				ZALTEROLoggerConfiguration.CreateNLogConfiguration(Properties.Settings.Default.LoggerPath + _logger.Name + ".log", _logger.Name, NLogLogLevel.Trace);
			}
            catch
            {
            }
		}

		/// <summary>
		/// Inventor creates the server; the logger is the one the static initializer set up.
		/// </summary>
		public StandardAddInServer() : base(_logger, true)
		{
		}

		#region functions

		/// <summary>
		/// This method is called by Inventor when it is loading the AddIn.
		/// The AddInSiteObject provides access to the Inventor Application object.
		/// The FirstTime flag indicates if the AddIn is loaded for the first time.
		/// </summary>
		public override void Activate(ApplicationAddInSite addInSiteObject, bool firstTime)
		{
			base.Activate(addInSiteObject, firstTime);

			Logger.Info("Activate AddIn");
			Logger.Info("Invertor version: " + InventorApplication.SoftwareVersion.DisplayVersion);

			// On a version mismatch the add-in shows a message and returns before creating any
			// icon or command, so nothing else is registered.
			if (!CheckInventorVersion())
            {
				MsgBox(string.Format(Properties.Resources.InventorVersionRequired, T_INV_VERSION));
				Logger.Info("Invertor version is not " + InventorApplication.SoftwareVersion.DisplayVersion);
				return;
			}

			// The icon is static and created once per activation; Deactivate disposes it.
			if (_icon32 == null)
				_icon32 = new Icon(GetType(), "Assign32_16.ico");

			//create NO command if not licensed
			if (CheckLicense(30) == false)
            {
				LicenseInfoCommand.Add(this, InventorRibbons.ApplicationMenu);
				AboutCommand.Add(this, InventorRibbons.ApplicationMenu);
				Logger.Info("No license. No commands will be created...");
				return;
			}

            // The caption is changed only when licensed, because the unlicensed path has already
            // returned.
            if (Properties.Settings.Default.ShowCaption)
                InventorApplication.Caption = Properties.Resources.CaptionName;

			//create command wrapper
			_defineCommand = new DefineConfigurationsCommand(this);
            _defineCommand.CreateButton(Hole.Color.Inv.Properties.Resources.NameDefine,
                "UICADsysHoleColorDefine",
                CommandTypesEnum.kFilePropertyEditCmdType,
                AddInGuid.ToString(),
                Hole.Color.Inv.Properties.Resources.DescriptionDefine,
                Hole.Color.Inv.Properties.Resources.DescriptionDefine,
                new Icon(GetType(), "Define32_16.ico"),
                ButtonDisplayEnum.kDisplayTextInLearningMode);
            // The define and auto-colour commands go to the application menu. The assign command
            // goes to the annotation panel on the same tools tab.
            UIManager.AddCommand(_defineCommand, InventorRibbons.ApplicationMenu, InventorRibbonTab.ToolsTabCommands, this);

            _assignCommand = new AssignToleranceCommand(this);
            _assignCommand.CreateButton(Hole.Color.Inv.Properties.Resources.NameAssignTolerances,
                "UICADsysHoleColorAssignTolerances",
                CommandTypesEnum.kFilePropertyEditCmdType,
                AddInGuid.ToString(),
                Hole.Color.Inv.Properties.Resources.DescriptionAssignTolerance,
                Hole.Color.Inv.Properties.Resources.DescriptionAssignTolerance,
                _icon32,
                ButtonDisplayEnum.kDisplayTextInLearningMode);
            UIManager.AddCommand(_assignCommand, InventorRibbons.PanelAnnotation, InventorRibbonTab.ToolsTabCommands, this);

            _autoColorCommand = new AutoColorCommand(this);
            _autoColorCommand.CreateButton(Hole.Color.Inv.Properties.Resources.NameDyeAuto,
                "UICADsysHoleColorDyeAuto",
                CommandTypesEnum.kFilePropertyEditCmdType,
                AddInGuid.ToString(),
                Hole.Color.Inv.Properties.Resources.DescriptionDyeAuto,
                Hole.Color.Inv.Properties.Resources.DescriptionDyeAuto,
                new Icon(GetType(), "Dye32_16.ico"),
                ButtonDisplayEnum.kDisplayTextInLearningMode);
            UIManager.AddCommand(_autoColorCommand, InventorRibbons.ApplicationMenu, InventorRibbonTab.ToolsTabCommands, this);

			// License info and about are added in both paths, so each appears exactly once
			// whichever branch runs.
			LicenseInfoCommand.Add(this, InventorRibbons.ApplicationMenu);
			AboutCommand.Add(this, InventorRibbons.ApplicationMenu);

            // update settings after version change
            if (Properties.Settings.Default.UpdateSettings)
            {
                Properties.Settings.Default.Upgrade();
                Properties.Settings.Default.UpdateSettings = false;
                Properties.Settings.Default.Save();
            }
        }

		/// <summary>
		/// This method is called when Inventor is unloading the AddIn. 
		/// There is no guarantee this method will ever be called when Inventor closes, 
		/// so code should not rely on this method always being called.
		/// </summary>
		public override void Deactivate()
        {
			// Because Inventor may skip Deactivate on close, this disposal is not guaranteed to
			// happen.
			_icon32?.Dispose();
			_icon32 = null;
			base.Deactivate();
		}

		/// <summary>
		/// Returns the ribbon panel of the add-in
		/// </summary>
		/// <param name="command"></param>
		/// <param name="ribbonTab"></param>
		/// <returns>RibbonPanel</returns>
		public RibbonPanel GetRibbonPanel(Command command, RibbonTab ribbonTab)
        {
            // The panel key is fixed, so all commands of this add-in share a single panel per tab.
            return UIManager.GetOrCreateRibbonPanel(
                ribbonTab,
                Properties.Resources.Name,
                "PelsaVel_HOLE_COLOR_Inv_ADDIN_PANEL_2022",
				AddInGuid.ToString());
		}

		/// <summary>
		/// Called when a started commercial add-in is verified.
		/// Check if we now have license.
		/// </summary>
		public override void LicenseWasActivated()
		{
			base.LicenseWasActivated();
		}

		/// <summary>
		/// Called when the status of the commercial license has changed.
		/// The basic license was removed.
		/// </summary>
		public override void LicenseWasDeactivated()
		{
			base.LicenseWasDeactivated();
		}

		/// <summary>
		/// SetLanguage
		/// </summary>
		private CultureInfo SetLanguage()
		{
			// LanguageCode must name a known culture, or GetCultureInfo throws
			// CultureNotFoundException. Both the UI and formatting cultures follow Inventor's
			// language.
			CultureInfo oInfo = CultureInfo.GetCultureInfo(InventorApplication.LanguageCode);

			Thread.CurrentThread.CurrentUICulture = oInfo;
			Thread.CurrentThread.CurrentCulture = oInfo;

			return oInfo;
		}

		public static void MsgBox(string p, bool bIsError = false, string sNameExtension = null)
        {
			string name;

            // With an extension, the dialog title becomes the resource name followed by " - " and
            // the extension.
            if (sNameExtension == null)
                name = Properties.Resources.Name;
			else
				name = Properties.Resources.Name + " - " + sNameExtension;

			if (bIsError)
				p.ShowError(name);
			else
				p.ShowInfo(name);
		}

		public static string GetApplicationsPath()
        {
			Assembly a = Assembly.GetExecutingAssembly();
			// This resolves to the folder of the add-in assembly, not Inventor's working
			// directory.
			string oLocation = a.Location;
			return System.IO.Path.GetDirectoryName(oLocation);
		}
		#endregion
	}
}
