using PelsaVel.Autodesk.Apps.Inventor;
using PelsaVel.Autodesk.Apps.Inventor.Commands;
using PelsaVel.Autodesk.Apps.Licensing.Client;
using PelsaVel.Framework.UI.WPF.Utilities;
using PelsaVel.LoggerConfiguration;
using Inventor;
using System;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using Toolbox.Inv.Properties;
using NLog;
using System.Runtime.CompilerServices;

namespace Toolbox.Inv
{
	/// <summary>
	///  This is the primary AddIn Server class that implements the ApplicationAddInServer interface
	///  that all Inventor AddIns are required to implement. The communication between Inventor and
	///  the AddIn is via the methods on this interface.
	/// </summary>
	[Guid("F6DB960C-8B30-4731-BCAA-736F2BEC7CAB")]
	[InventorAddIn("ToolboxInventor", "CAD.InventorToolbox")]
	public class StandardAddInServer : InventorAddIn, IRibbonPanelProvider
	{
		#region KLASSENVARIABLEN

		// logging
		protected static Logger _logger;

		/// <summary>
		/// Loaded once on the first licensed-or-not activation after the version check and shared
		/// by all instances; disposed and cleared in Deactivate.
		/// </summary>
		private static Icon _icon32 = null;

		// the Inventor version the framework checks, the prefix of internal names and the client
		// id of the Toolbox tabs (the add-in's Guid, so Deactivate finds them)
		private const string T_INV_VERSION = "2017";
		private const string T_PANEL_INTERN = "PelsaVel_Toolbox_Inv_";
		private const string T_CLS_ID = "{F6DB960C-8B30-4731-BCAA-736F2BEC7CAB}";

		#endregion KLASSENVARIABLEN


		public override string AppDisplayName
		{
			get { return Resources.Name; }
		}

		public override string AppShortDescription
		{
			get { return Resources.Description; }
		}

		public override Icon AppIcon
		{
			get { return _icon32; }
		}


		static StandardAddInServer()
		{
			// The static constructor runs before the instance constructor passes _logger to the
			// base class, so the logger exists by then.
			_logger = LogManager.GetLogger("Toolbox2020");
			// A failing log configuration is swallowed so the add-in still loads without file
			// logging.
			try {
				ZALTEROLoggerConfiguration.CreateNLogConfiguration(Settings.Default.LoggerPath + _logger.Name + ".log", _logger.Name);
			} catch {
			}
		}

		/// <summary>
		/// Der Constructor führt KEINE relevanten Initialisierungen aus.
		/// rel. Initialisierungen nur im nachfolgende Activate() implementieren!
		/// </summary>
		public StandardAddInServer() : base(_logger, true)
		{
			((ExtendedAppLicenseManager)ExtendedAppLicenseManager).Logger = Logger;
		}


		/// <summary>
		/// The Activate method is called when the AddIn is loaded by Inventor.
		/// </summary>
		/// <param name="addInSiteObject"></param>
		/// <param name="firstTime"></param>
		public override void Activate(ApplicationAddInSite addInSiteObject, bool firstTime)
		{
			base.Activate(addInSiteObject, firstTime);
			Logger.Info("Activate AddIn");
			Logger.Info("Invertor version: " + InventorApplication.SoftwareVersion.DisplayVersion);
			// On a wrong host version nothing is registered: no commands, no tab and no icon.
			if(!CheckInventorVersion()) {
				MsgBox(string.Format(Resources.InventorVersionRequired, T_INV_VERSION));
				Logger.Info("Invertor version is not " + InventorApplication.SoftwareVersion.DisplayVersion);
				return;
			}

			if(_icon32 == null)
				_icon32 = new Icon(GetType(), "Toolbox.ico"); //Taskleiste

			// Commands are created before the licence check because both the licensed and
			// unlicensed paths put their buttons on the tab.
			LicenseInfoCommand cmdLicenseInfo = LicenseInfoCommand.Add((InventorAddIn)this, InventorRibbons.ZeroDoc, InventorRibbonTab.Default);
			AboutCommand cmdAbout = AboutCommand.Add((InventorAddIn)this, InventorRibbons.ZeroDoc, InventorRibbonTab.Default);

			UserInterfaceManager UIMan = InventorApplication.UserInterfaceManager;

			// Without a licence the tab only goes on the ZeroDoc ribbon, the start screen shown
			// with no document open.
			if (!CheckLicense(30)) {
				Logger.Info("No license. Toolbox only in Zerodoc created...");

				Ribbon rb = UIMan.Ribbons["ZeroDoc"];
				AddRibbon(rb, Resources.Name, Resources.PanelName, cmdLicenseInfo.ButtonDefinition, cmdAbout.ButtonDefinition);
			} else {
				if (Settings.Default.ShowCaption)
					InventorApplication.Caption = Resources.CaptionName;

				// Upgrade copies settings from an earlier installation; clearing the flag and
				// saving makes this run once.
				if (Settings.Default.UpdateSettings) {
					Settings.Default.Upgrade();
					Settings.Default.UpdateSettings = false;
					Settings.Default.Save();
				}

				foreach (Ribbon rb in UIMan.Ribbons) {
					AddRibbon(rb, Resources.Name, Resources.PanelName, cmdLicenseInfo.ButtonDefinition, cmdAbout.ButtonDefinition);
				}
			}
		}


		/// <summary>
		/// Called to Create the Ribbon Panel for the Inventor Ribbon
		/// </summary>
		/// <param name="ribbon"></param>
		/// <param name="panelName"></param>
		/// <param name="licenseCommand"></param>
		/// <param name="aboutCommand"></param>
		private void AddRibbon(Ribbon ribbon, string tabName,  string panelName, ButtonDefinition licenseCommand, ButtonDefinition aboutCommand) {
			// Indexing an absent tab name throws, so the catch branch is the path that creates the
			// tab; an existing tab with that name is left untouched.
			try {
				RibbonTab xtabs = ribbon.RibbonTabs[tabName];
			} catch {
				// Internal names are built from the ribbon's InternalName so each ribbon gets a
				// distinct tab and panel ID.
				RibbonTab tab = ribbon.RibbonTabs.Add(tabName, T_PANEL_INTERN + ribbon.InternalName + "_tab", T_CLS_ID, "", false, false);
				try {
					RibbonPanel xpanel = tab.RibbonPanels.Add(panelName, T_PANEL_INTERN + ribbon.InternalName + "_panel", T_CLS_ID, "", false);

					xpanel.CommandControls.AddButton(aboutCommand, false, true, "", false);
					xpanel.CommandControls.AddButton(licenseCommand, false, true, "", false);
					// The host's customize command is added only when it exists as a button
					// definition.
					ControlDefinition xCtrl = InventorApplication.CommandManager.ControlDefinitions["AppCustomizeCmd"];
					if(xCtrl is ButtonDefinition) xpanel.CommandControls.AddButton((ButtonDefinition)xCtrl, false, true, "", false);
				} catch(Exception ex) {
					MsgBox(string.Format(Resources.Error, ex.Message), true);
				}
			}

		}

		/// <summary>
		/// Deactivate is called when the AddIn is unloaded or Inventor is closing.
		/// </summary>
		public override void Deactivate()
		{
			_icon32?.Dispose();
			_icon32 = null;

			UserInterfaceManager man = InventorApplication.UserInterfaceManager;
			foreach (Ribbon ribbon in man.Ribbons) {
				// Only tabs carrying T_CLS_ID are deleted, so tabs of the host and other add-ins
				// stay.
				foreach (RibbonTab tab in ribbon.RibbonTabs) {
					if (tab.ClientId == T_CLS_ID) {
						tab.Delete();
					}
				}


			}

			// Base deactivation runs last, after the tabs that use its application object are
			// removed.
			base.Deactivate();
		}


		/// <summary>
		///   Called to Create the Ribbon Panel for the Inventor Ribbon
		/// </summary>
		/// <param name="command"></param>
		/// <param name="ribbonTab"></param>
		/// <returns></returns>
		public RibbonPanel GetRibbonPanel(Command command, RibbonTab ribbonTab) {
			// Reuses the panel with this fixed internal name if present, so repeated calls give
			// one panel per tab.
			return UIManager.GetOrCreateRibbonPanel(ribbonTab, Resources.Name, "PelsaVel_Toolbox_Inv_DEF_ADDIN_PANEL_2020", AddInGuid.ToString());
		}


		public override void LicenseWasActivated() {
			base.LicenseWasActivated();
		}


		public override void LicenseWasDeactivated() {
			base.LicenseWasDeactivated();
		}


		/// <summary>
		///   sets the current culture to the language of the Inventor application
		/// </summary>
		/// <returns></returns>
		private CultureInfo SetLanguage()
		{
			CultureInfo info;
			// LanguageCode must be a culture name accepted by GetCultureInfo, otherwise this
			// throws.
			info = CultureInfo.GetCultureInfo(InventorApplication.LanguageCode);
			Thread.CurrentThread.CurrentUICulture = info;
			Thread.CurrentThread.CurrentCulture = info;

			return info;
		}

		/// <summary>
		/// </summary>
		/// <param name="p">Text des MessageBox</param>
		/// <param name="bIsError">MessageBox als ErrorDialog</param>
		public static void MsgBox(string p, bool bIsError = false) {
			if(bIsError)
				p.ShowError(Resources.Name);
			else
				p.ShowInfo(Resources.Name);
		}

	}
}
