/*
 * Registers the AutoCAD add-in: a static constructor sets up an assembly resolver rooted in the
 * add-in's own folder, and the instance constructor stores itself in Instance for static callers.
 * The Helmert command opens the transformation dialog modally, behind license and exception
 * handling. The static About and license command properties read Instance, so they need the add-in
 * to be constructed first.
 */
using System.IO;
using AutoCAD.Extensions.ApplicationServices;
using AutoCAD.Extensions.NLog;
using AutoCAD.Extensions.UI.Runtime;
using PelsaVel.AssemblyResolver;
using PelsaVel.AutoCAD.UI.Runtime;

namespace Helmert
{
	public class HelmertAddin:PelsaVelAutoCADAddin
	{
		internal static HelmertAddin Instance { get; private set; }
		public HelmertAddin () : base (typeof (HelmertAddin), "AutoCAD.Helmert", ConfigureExtensions.CreateLogFactory (typeof (HelmertAddin)), 30)
		{
			this.Logger.Debug ("Initializing Helmert");
			Instance = this;
		}
		/// <summary>
		/// Runs before any instance exists, so Instance is still null here and these two log
		/// messages are dropped by AppendLog.
		/// </summary>
		static HelmertAddin ()
		{
			AppendLog ("PelsaVel Helmert: Initializing AssemblyResolver\n");
			new AssemblyResolver (Path.GetDirectoryName (typeof (HelmertAddin).Assembly.Location), true) { Log = AppendLog };
			AppendLog ("PelsaVel Helmert: Done Initializing AssemblyResolver\n");
		}
		/// <summary>
		/// Forwards resolver messages to the instance logger, and silently discards them until the
		/// constructor has set Instance.
		/// </summary>
		static void AppendLog (string message)
		{
			if (Instance != null)
				Instance.Logger.Debug (message);
		}
		public override string AppDescription => Properties.Resources.AppLongDescription;

		/// <summary>
		/// The dialog is created only if the license check lets the inner action run, and
		/// exceptions are routed to the current document's handler.
		/// </summary>
		[Autodesk.AutoCAD.Runtime.CommandMethod ("Helmert"), RibbonButton ("pack://application:,,,/Helmert;component/Resources/Helmert_ohneLogo_32.png", "", Text = "Helmert\nTransformation")]
		public void Helmert () => Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.CurrentDocument.HandleException (() => this.Licensed (() => Autodesk.AutoCAD.ApplicationServices.Core.Application.ShowModalWindow (new UI.DialogWindow ())));

		/// <summary>
		/// Both properties dereference Instance, so reading them before the add-in is constructed
		/// throws.
		/// </summary>
		public static System.Windows.Input.ICommand HelmertAboutCommand => Instance.AboutCommand;
		public static System.Windows.Input.ICommand HelmertLicenseInfoCommand => Instance.LicenseInfoCommand;
	}
}
