/*
 * An Inventor add-in that stamps documents as they are saved. A static constructor sets up NLog
 * before any instance exists, and the instance hands that logger to its base class. Activate stops
 * early if the Inventor version check fails. Without a licence it adds only the licence and about
 * buttons. Otherwise it also subscribes to the application's save event, and Deactivate removes
 * that subscription. Before each save the handler sets the thread culture from Inventor's language
 * code and calls SetActivUserOnProperty on the document being saved.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;

using Inventor;
using NLog;

using PelsaVel.Autodesk.Apps.Inventor;
using PelsaVel.Autodesk.Apps.Inventor.Commands;
using PelsaVel.Framework.UI.WPF.Utilities;

namespace Write.Designer.Inv
{
	[GuidAttribute("57fcbec0-22d6-408c-bc74-83407325697d")]
    [InventorAddInAttribute("WriteDesignerInventor", "CAD.Inventor.WriteDesignerInventor")]
	public class StandardAddInServer : InventorAddIn, IRibbonPanelProvider
    {
		#region CONSTANTS and MEMBER
		/// <summary>
		/// Assigned in the static constructor, so it exists before the instance constructor passes
		/// it to the base class.
		/// </summary>
		internal static readonly NLog.Logger _logger;

		// the Inventor version the framework checks
		private const string T_INV_VERSION = "2017";

        //Graphic Resources
        private static readonly Icon _icon32 = PelsaVel.Autodesk.Apps.Inventor.StandardAddInServerHelper.LoadIconResource(Properties.Settings.Default.Icon32);
		#endregion

		public override string AppDisplayName
		{
			get { return Write.Designer.Inv.Properties.Resources.Name; }
		}

		public override string AppShortDescription
		{
			get { return Write.Designer.Inv.Properties.Resources.Description; }
		}

		public override Icon AppIcon
		{
			get { return _icon32; }
		}

		#region NLog Configuration 
		/// <summary>
		/// The log file path is LoggerPath followed by the logger name and ".log", giving
		/// "WriteDesignerInv2020.log" in that folder. Any exception from the configuration is
		/// swallowed, so a logging failure does not stop the add-in loading.
		/// </summary>
		static StandardAddInServer()
        {
			_logger = NLog.LogManager.GetLogger("WriteDesignerInv2020");
            try
            {
				PelsaVel.LoggerConfiguration.ZALTEROLoggerConfiguration.CreateNLogConfiguration(
					sLoggerFilePath: Properties.Settings.Default.LoggerPath + _logger.Name + ".log",
					sLoggerName: _logger.Name, 
					eLogLevel: PelsaVel.LoggerConfiguration.NLogLogLevel.Trace);
			}
            catch (Exception)
            {
            }
		}
        #endregion

        public StandardAddInServer() :
			base(logger: _logger, initializeAssemblyResolver: true)
		{
		}

		/// <summary>
		/// Without a licence only the licence and about buttons are added and the save event stays
		/// unsubscribed.
		/// </summary>
		public override void Activate(ApplicationAddInSite addInSiteObject, bool firstTime)
		{
			base.Activate(addInSiteObject, firstTime);

			Logger.Info("Activate AddIn");
			Logger.Info("Invertor version: " + InventorApplication.SoftwareVersion.DisplayVersion);

			if (!CheckInventorVersion())
			{
				MsgBox(string.Format(Properties.Resources.InventorVersionRequired, T_INV_VERSION));
				Logger.Info("Invertor version is not " + InventorApplication.SoftwareVersion.DisplayVersion);
				return;
			}

			if (!CheckLicense(30))
			{
				LicenseInfoCommand.Add(this, InventorRibbons.ToolsTab);
				AboutCommand.Add(this, InventorRibbons.ToolsTab);
				Logger.Info("No license. No commands will be created...");
				return;
			}

			// Subscribed only after both the version and licence checks pass.
			InventorApplication.ApplicationEvents.OnSaveDocument += OnSaveDocument;

			LicenseInfoCommand.Add(this, InventorRibbons.ToolsTab);
			AboutCommand.Add(this, InventorRibbons.ToolsTab);
		}

		public override void Deactivate()
		{
			// Removes the handler added in Activate, so OnSaveDocument is no longer called after
			// deactivation.
			InventorApplication.ApplicationEvents.OnSaveDocument -= OnSaveDocument;
			base.Deactivate();
		}

        #region IRibbonPanelProvider
		public RibbonPanel GetRibbonPanel(Command command, RibbonTab ribbonTab)
        {
            // A fixed internal name plus the add-in GUID as client id identify the panel that
            // commands are placed on.
            return UIManager.GetOrCreateRibbonPanel(
				ribbonTab: ribbonTab,
				displayName: Write.Designer.Inv.Properties.Resources.Name,
				internalName: "PelsaVel_WRITE_DESIGNER_ADDIN_PANEL_22020",
				clientId: AddInGuid.ToString()); ;
        }
		#endregion

		#region InventorEvents
		//Save document
		private void OnSaveDocument(_Document DocumentObject, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
		{
			// Reported as not handled on every path, so the handler never claims the save event.
			HandlingCode = HandlingCodeEnum.kEventNotHandled;

			_logger.Info("OnSaveDocument activated ...");

			// Runs for both timings, so the thread uses Inventor's UI language before any
			// resources are read.
			SetLanguage();

			// Only the before-save timing does any work; the after-save branch is empty.
			if (BeforeOrAfter.Equals(EventTimingEnum.kBefore))
			{
				_logger.Info(" ");
				_logger.Info("Writedesigner Before event OnSaveDocument ...");

				ZALTEROWriteAction WriteAction = new ZALTEROWriteAction(InventorApplication);
				WriteAction.SetActivUserOnProperty(DocumentObject);

				InventorApplication.SilentOperation = false;
			}
			else if (BeforeOrAfter.Equals(EventTimingEnum.kAfter))
            {
			}

		}
		#endregion

		#region Helpers
		private CultureInfo SetLanguage()
		{
			// The culture name comes from Inventor's LanguageCode; it is applied to both the UI
			// culture and the formatting culture of the current thread.
			var dotCultureInfo = CultureInfo.GetCultureInfo(this.InventorApplication.LanguageCode);
			Thread.CurrentThread.CurrentUICulture = dotCultureInfo;
			Thread.CurrentThread.CurrentCulture = dotCultureInfo;

			return dotCultureInfo;
		}

		public static void MsgBox(string p, bool bIsError = false)
		{
			// True shows an error box and false an info box, both titled with the add-in name.
			if (bIsError)
				p.ShowError(Write.Designer.Inv.Properties.Resources.Name);
			else
				p.ShowInfo(Write.Designer.Inv.Properties.Resources.Name);
		}
		#endregion
	}
}
