using PelsaVel.Autodesk.Apps.Inventor;
using PelsaVel.Autodesk.Apps.Inventor.Commands;
using PelsaVel.Framework.UI.WPF.Utilities;
using Inventor;
using System;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;

namespace Set.Scale.Inv {
	/// <summary>
	/// This is the primary AddIn Server class that implements the ApplicationAddInServer interface
	/// that all Inventor AddIns are required to implement. The communication between Inventor and
	/// the AddIn is via the methods on this interface.
	/// </summary>
	[GuidAttribute("20DF8E32-E329-4EE3-9651-5A944510B575")]
	[InventorAddIn("SetScaleInventor", "CAD.Inventor.SetScaleInventor")]
	public partial class StandardAddInServer : InventorAddIn, IRibbonPanelProvider {
		#region "Constructor"

		static StandardAddInServer() {
			_logger = NLog.LogManager.GetLogger("SetScaleInv2020");
			// initialize Framework-Logger: PelsaVel.LoggerConfiguration.NLog-Extension
			try {
				// A failed logger setup is swallowed so that the add-in still loads; logging then
				// falls back to whatever configuration NLog already has.
				PelsaVel.LoggerConfiguration.ZALTEROLoggerConfiguration.CreateNLogConfiguration(Properties.Settings.Default.LoggerPath + _logger.Name + ".log", _logger.Name, PelsaVel.LoggerConfiguration.NLogLogLevel.Trace);
			} catch {
				// ignore
			}
		}

		#endregion

		#region Übersteuerung von InventorAddIn


		public override string AppDisplayName {
			get {
				return Properties.Resources.Name;
			}
		}

		public override string AppShortDescription {
			get {
				return Properties.Resources.Description;
			}
		}

		public override Icon AppIcon {
			get {
				return _icon32;
			}
		}
		#endregion

		#region "IRibbonPanelProvider-Methods"


		/// <summary>
		/// Return the panel in the given ribbon tab that future commands of this addin should be added to in the future.
		/// </summary>
		/// <param name="command">The command to which a panel will be added</param>
		/// <param name="ribbonTab">The parnet ribbon tab</param>
		/// <returns>The ribbon panel to add to</returns>
		public RibbonPanel GetRibbonPanel(Command command, RibbonTab ribbonTab) {
			return UIManager.GetOrCreateRibbonPanel(ribbonTab, Properties.Resources.Name, "PelsaVel_SCALE_Inv_DEF_ADDIN_PANEL_2020", AddInGuid.ToString());
		}
		#endregion

		#region "EventHandle Implemetation"

		private void OnSaveDocument(_Document DocumentObject, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode) {
			HandlingCode = default(HandlingCodeEnum);
			// The culture is set on every save event because the display language can change while
			// the add-in stays loaded, and resource strings read below follow the thread culture.
			SetLanguage();

			// Only the before-save timing writes properties, so the values land in the file being
			// saved; the after-save branch does nothing.
			if (BeforeOrAfter.Equals(EventTimingEnum.kBefore)) {
				_logger.Info(" ");
				_logger.Info("Before event OnSaveDocument ...");
				// Parts and assemblies are ignored; only drawings receive scale and unit
				// properties.
				if (DocumentObject is DrawingDocument) {
					// Both actions are created lazily on the first drawing save and reused for
					// every later save in this session.
					if (_cActionGenerateScale == null) {
						_cActionGenerateScale = new ZALTEROSetScaleAction(this.InventorApplication);
					}
					_cActionGenerateScale.SetValueOnPropertyAndWrite((DrawingDocument)DocumentObject);

					if (_cActionGenerateUnit == null) {
						_cActionGenerateUnit = new ZALTEROSetUnitAction(this.InventorApplication);
					}
					_cActionGenerateUnit.SetValueOnPropertyAndWrite((DrawingDocument)DocumentObject);

					// SilentOperation is set back to false after the properties are written, so
					// dialogs show again once a drawing save has been handled.
					InventorApplication.SilentOperation = false;
				}
			} else if (BeforeOrAfter.Equals(EventTimingEnum.kAfter)) {
			}
		}
		/// <summary>
		/// Sets the UI culture and culture of the current thread so
		/// that resource strings will load properly.
		/// </summary>
		private CultureInfo SetLanguage() {

			// Get the current display language for Inventor.
			CultureInfo newCulture = CultureInfo.GetCultureInfo(InventorApplication.LanguageCode);

			// Set the thread to the same language as Inventor.
			Thread.CurrentThread.CurrentUICulture = newCulture;
			// CurrentCulture also changes number and date formatting on this thread, not just
			// resource lookup.
			Thread.CurrentThread.CurrentCulture = newCulture;

			return newCulture;
		}

		#endregion "EventHandle Implemetation"


		#region "Other"

		/// <summary>
		/// Central MessageBox
		/// </summary>
		/// <param name="p">Meldungstext</param>
		/// <param name="bIsError" >Standard=false</param>
		/// <param name="sNameExtension" >Standard=false</param>
		public static void MsgBox(string p, bool bIsError = false, string sNameExtension = null) {
			string Title;
			// Without an extension the title is the plain add-in name; otherwise it is "Name -
			// extension".
			if (sNameExtension == null)
				Title = Properties.Resources.Name;
			else
				Title = Properties.Resources.Name + " - " + sNameExtension;

			if (bIsError)
				p.ShowError(Title, (Exception)null);
			else
				p.ShowInfo(Title);
		}
		#endregion
	}
}
