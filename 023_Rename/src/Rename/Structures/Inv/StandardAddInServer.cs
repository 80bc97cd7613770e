/*
 * Runs an Inventor add-in that logs the host version on activation and stops if the version check
 * fails. Otherwise it loads the icon, checks the license and builds a rename command button,
 * placing it with license-info and about commands on the part ribbon's add-ins tab. A static
 * constructor prepares the shared logger before the instance constructor hands it to the base
 * class. An unlicensed session gets only the license-info and about buttons. Deactivate disposes
 * the icon and command created in Activate.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;

using PelsaVel.Autodesk.Apps.Inventor;
using PelsaVel.Autodesk.Apps.Inventor.Commands;
using PelsaVel.LoggerConfiguration;

using Inventor;

using NLog;

using Rename.Structures.Inv.Commands;
using Rename.Structures.Inv.Properties;

using InvClass = PelsaVel.Autodesk.Apps.Inventor.InventorAddIn;


namespace Rename.Structures.Inv
{
	[Guid("CF6A7D85-5D79-4883-8911-E53E68415C9A")]
	[InventorAddIn("RenameStructuresInventor", "CAD.Inventor.RenameStructuresInventor")]
	public partial class StandardAddInServer :
		InvClass, IRibbonPanelProvider
	{
		internal static Logger _logger;
		// The version the framework's CheckInventorVersion accepts.
		private const string T_INV_VERSION = "2017";
		private System.Drawing.Icon _icon32;
		private RenameCommand _renameCommand;

		public override String AppDisplayName
		{
			get { return global::Rename.Structures.Inv.Properties.Resources.Name; }
		}
		public override String AppShortDescription
		{
			get { return global::Rename.Structures.Inv.Properties.Resources.Description; }
		}

		public override System.Drawing.Icon AppIcon
		{
			get { return _icon32; }
		}


		/// <summary>
		/// Runs once before any instance exists, so _logger is set when the instance constructor
		/// passes it to the base. The log file path is the configured folder plus the logger name
		/// plus ".log". Any failure while configuring logging is swallowed so the add-in still
		/// loads.
		/// </summary>
		static StandardAddInServer()
		{
			_logger = LogManager.GetLogger("RenStructInv2019");
			try
			{
				ZALTEROLoggerConfiguration.CreateNLogConfiguration(global::Rename.Structures.Inv.Properties.Settings.Default._loggerPath + _logger.Name + ".log", _logger.Name, NLogLogLevel.Debug);
			}
			catch { }
		}
		public StandardAddInServer()
			: base(_logger, true)
		{ }


		public override void Activate(ApplicationAddInSite addInSiteObject, bool firstTime)
		{
			base.Activate(addInSiteObject, firstTime);
			_logger.Info("Activate AddIn");
			_logger.Info("Inventor version: " + InventorApplication.SoftwareVersion.DisplayVersion);

			if (!CheckInventorVersion())
			{
				MsgBox(String.Format(
				   Resources.InventorVersionRequired, T_INV_VERSION), false);
				_logger.Info("Inventor version is not " + InventorApplication.SoftwareVersion.DisplayVersion);
				return;
			}

			// The icon is an embedded resource looked up relative to this type's namespace, and it
			// is created only when none is held yet.
			if (_icon32 == null)
				_icon32 = new System.Drawing.Icon(GetType(), "RenameAssemblies.ico");

			// When unlicensed, Activate returns before _renameCommand is created, so Deactivate
			// finds it null and skips disposing it.
			if (!CheckLicense(30))
			{
				LicenseInfoCommand.Add(this, InventorRibbons.PartRibbonMain, InventorRibbonTab.AddInsRibbonTab);
				AboutCommand.Add(this, InventorRibbons.PartRibbonMain, InventorRibbonTab.AddInsRibbonTab);
				_logger.Info("No license. No commands will be created...");
				return;
			}

			if (global::Rename.Structures.Inv.Properties.Settings.Default.ShowCaption)
				InventorApplication.Caption = Resources.CaptionName;

			_renameCommand = new RenameCommand(this);
			_renameCommand.CreateButton(Resources.Name, "UICADsysRename",
				CommandTypesEnum.kFilePropertyEditCmdType, AddInGuid.ToString(),
				Resources.Description, Resources.Description, _icon32, ButtonDisplayEnum.kDisplayTextInLearningMode);

			// The button is created on every activation, but the commands are added to the ribbon
			// only on the first one.
			if (firstTime)
			{
				UIManager.AddCommand(_renameCommand, InventorRibbons.PartRibbonMain, InventorRibbonTab.AddInsRibbonTab, this);
				LicenseInfoCommand.Add(this, InventorRibbons.PartRibbonMain, InventorRibbonTab.AddInsRibbonTab);
				AboutCommand.Add(this, InventorRibbons.PartRibbonMain, InventorRibbonTab.AddInsRibbonTab);
			}

			// ApplicationSettingsBase.Upgrade copies values saved by a previous version of the
			// settings. Clearing the flag and saving it makes the upgrade run only once.
			if (global::Rename.Structures.Inv.Properties.Settings.Default.UpdateSettings)
			{
				global::Rename.Structures.Inv.Properties.Settings.Default.Upgrade();
				global::Rename.Structures.Inv.Properties.Settings.Default.UpdateSettings = false;
				global::Rename.Structures.Inv.Properties.Settings.Default.Save();
			}
		}

		public override void Deactivate()
		{
			if (_icon32 != null)
				_icon32.Dispose();
			if (_renameCommand != null)
				_renameCommand.Dispose();
			base.Deactivate();
		}

		/// <summary>
		/// The panel is requested by a fixed internal name together with the add-in GUID, and the
		/// call is made as a get-or-create.
		/// </summary>
		public RibbonPanel GetRibbonPanel(Command command, RibbonTab ribbonTab)
		{
			return UIManager.GetOrCreateRibbonPanel(
				ribbonTab, Resources.Name, "PelsaVel_RENAME_STRUCTURES_ADDIN_PANEL_2019", AddInGuid.ToString());
		}

		public override void LicenseWasActivated()
		{
			base.LicenseWasActivated();
		}
		public override void LicenseWasDeactivated()
		{
			base.LicenseWasDeactivated();
		}

		//Überprüft, ob Inventor in corrsspondierender Sprache installiert ist und setzt diese ggf.
		private CultureInfo SetLanguage()
		{
			// Turns Inventor's language code into a culture and applies it to both the UI culture
			// and the formatting culture of the current thread.
			var currentCulture = CultureInfo.GetCultureInfo(InventorApplication.LanguageCode);
			Thread.CurrentThread.CurrentUICulture = currentCulture;
			Thread.CurrentThread.CurrentCulture = currentCulture;

			return currentCulture;
		}

		/// <summary>
		/// The title is the add-in name, with " - " and the extension appended when one is given.
		/// bIsError chooses between the error icon and the information icon.
		/// </summary>
		public static void MsgBox(string p, bool bIsError = false, String sNameExtension = null)
		{
			if (null == sNameExtension)
				System.Windows.Forms.MessageBox.Show(p, Resources.Name, System.Windows.Forms.MessageBoxButtons.OK, bIsError ? System.Windows.Forms.MessageBoxIcon.Error : System.Windows.Forms.MessageBoxIcon.Information);
			else
				System.Windows.Forms.MessageBox.Show(p, Resources.Name + " - " + sNameExtension, System.Windows.Forms.MessageBoxButtons.OK, bIsError ? System.Windows.Forms.MessageBoxIcon.Error : System.Windows.Forms.MessageBoxIcon.Information);
		}
	}
}
