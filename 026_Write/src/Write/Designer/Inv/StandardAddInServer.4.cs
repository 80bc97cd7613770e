/*
 * Registers an Inventor add-in that sets up file logging once for the type, hands its logger to
 * the base add-in class and supplies the ribbon panel its commands go into. In the save handler's
 * before-save phase it switches the thread's culture to Inventor's language, then writes the
 * active user into the document's iProperty through a write action; the after-save phase does
 * nothing.
 */
using System.Drawing;
using System.Resources;
using System.Runtime.InteropServices;
using System;
using System.Windows.Forms;
using Inventor;
using System.Globalization;
using NLog;
using PelsaVel.Autodesk.Apps.Inventor;
using PelsaVel.Autodesk.Apps.Inventor.Commands;
using PelsaVel.LoggerConfiguration;

namespace Write.Designer.Inv
{
	[Guid("F9CFC8A8-630E-46F2-9F92-F5A26A7391C9")]
	[InventorAddIn(id: "WriteDesignerInventor", userDisplayName: "CAD.Inventor.WriteDesignerInventor")]
	public class StandardAddInServer : InventorAddIn, IRibbonPanelProvider
	{
		#region Fields

		/// <summary>
		/// Shared by all instances; the static constructor fills it before the instance constructor
		/// hands it to the base class.
		/// </summary>
		static Logger _logger = null;

		#endregion

		#region Properties

		public override string AppDisplayName { get => Properties.Resources.Name; }

		public override string AppShortDescription { get => Properties.Resources.Description; }

		public override Icon AppIcon => _icon32;

		#endregion

		#region Constructors

		/// <summary>
		/// static constructor.
		/// Always created and ececuted before an instance of the class is created.
		/// This constructor is executed by the Common Language Runtime (CLR) before 
		/// the class is instantiated the first time.
		/// </summary>
		static StandardAddInServer()
		{ 
			_logger = LogManager.GetLogger("WriteDesignerInv2022");
			try
            {
				// The logger name is also the log file's base name, so the file is LoggerPath
				// followed by that name and ".log".
				ZALTEROLoggerConfiguration.CreateNLogConfiguration(Properties.Settings.Default.LoggerPath + _logger.Name + ".log", _logger.Name);
			}
			catch (System.Exception)
            {

            }
		}

		#endregion

		public StandardAddInServer() : base(_logger, true) { }

		/// <summary>
		/// The panel is requested by the add-in's display name, a fixed internal panel name and
		/// this add-in's GUID string.
		/// </summary>
		public RibbonPanel GetRibbonPanel(Command command, RibbonTab ribbonTab) => UIManager.GetOrCreateRibbonPanel(ribbonTab, Properties.Resources.Name, "PelsaVel_WRITE_DESIGNER_ADDIN_PANEL_22022", AddInGuid.ToString());

		/// <summary>
		/// gets executed on save of a part or assembly.
		/// </summary>
		private void OnSaveDocument(_Document DocumentObject, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode)
        { 
			// Assigned first so the out parameter is set on every path; no path marks the event
			// handled.
			HandlingCode = HandlingCodeEnum.kEventNotHandled;
			_logger.Info("OnSaveDocument activated ...");
			// Runs before the write action so resource lookups and formatting inside it follow
			// Inventor's language.
			SetLanguage();
			
			if(BeforeOrAfter.Equals(EventTimingEnum.kBefore))
			{
				//sets/creates iProperty activ user
				_logger.Info(" ");
				_logger.Info("Writedesigner Before event OnSaveDocument ...");

				var write = new ZALTEROWriteAction(InventorApplication);
				write.SetActivUserOnProperty(DocumentObject);

				InventorApplication.SilentOperation = false;
			}
			else if (BeforeOrAfter.Equals(EventTimingEnum.kAfter))
			{

			}			
		}
		
		/// <summary>
		/// sets the language for writedesignr2020.<br/>
		/// https://discussion.autodesk.com/t5/net/addin-language-settings/m-p/10154713#M102611<br/>
		/// </summary>
		/// <returns>CultureInfo</returns>
		CultureInfo SetLanguage()
		{
			// GetCultureInfo throws CultureNotFoundException if the language code is not a known
			// culture name.
			CultureInfo langInventor = CultureInfo.GetCultureInfo(InventorApplication.LanguageCode);
			System.Threading.Thread.CurrentThread.CurrentUICulture = langInventor;
			System.Threading.Thread.CurrentThread.CurrentCulture = langInventor;
			return langInventor;
		}

		public static void MsgBox(string p, bool bIsError = false)
		{
			// Both dialogs are titled with the add-in's resource name; the flag only picks error
			// or info styling.
			if(bIsError)
				PelsaVel.Framework.UI.WPF.Utilities.WindowExtensions.ShowError(p, Properties.Resources.Name);
			else
				PelsaVel.Framework.UI.WPF.Utilities.WindowExtensions.ShowInfo(p, Properties.Resources.Name);

		}

    }		
}
