/*
 * Supplies static routed commands and shared CommandBindings for the Helmert dialog. Each handler
 * first checks that the target or sender is an IHelmertUI, does nothing otherwise, and then works
 * on its HelmertModel. File import, export and reports go through DateiOps. Several handlers save
 * the application settings before they run. The bindings are static, so every window that adds
 * them shares the same instances.
 */
using System.Linq;
using System.Windows.Documents;
using System.Windows.Input;
using AutoCAD.Extensions.UI.Runtime;

namespace Helmert.UI
{
	public class Commands
	{
		/// <summary>
		/// Maps the standard Delete editing command to removing checked point pairs. It is enabled
		/// only while at least one pair is selected.
		/// </summary>
		public static CommandBinding RemovePointPairsCommandBinding = new CommandBinding (EditingCommands.Delete, ExecutedRemovePointPairsCommand, CanExecuteRemovePointPairsCommand);
		
		public static void ExecutedRemovePointPairsCommand (object target, ExecutedRoutedEventArgs e)
		{
			if (target is IHelmertUI hui)
			{
				hui.HelmertModel.DeleteCheckedPoints ();
			}
		}

		public static void CanExecuteRemovePointPairsCommand (object sender, CanExecuteRoutedEventArgs e)
		{
			if (sender is IHelmertUI hui)
			{
                    e.CanExecute = hui.HelmertModel.Points.SelectedCount > 0;
			}
		}

		/// <summary>
		/// No binding is created here; its execute and can-execute handlers are instance methods of
		/// DialogWindow.
		/// </summary>
		public static RoutedCommand TransformCommand = new RoutedCommand ();

		public static RoutedCommand ImportPointPairsCommand = new RoutedCommand ();

		public static CommandBinding ImportPointPairsBinding = new CommandBinding (ImportPointPairsCommand, ExecutedImportPointPairsCommand);

		public static void ExecutedImportPointPairsCommand (object target, ExecutedRoutedEventArgs e)
		{
            Properties.Settings.Default.Save();

            if (target is IHelmertUI hui)
			{
				// Replaces the model's point pairs with whatever the import returns.
				hui.HelmertModel.setPoints (DateiOps.ImportPoints ());
			}
		}

		public static RoutedCommand ExportPointPairsCommand = new RoutedCommand ();

		public static CommandBinding ExportPointPairsBinding = new CommandBinding (ExportPointPairsCommand, ExecutedExportPointPairsCommand, CanExecuteExportPointPairsCommand);

		public static void ExecutedExportPointPairsCommand (object target, ExecutedRoutedEventArgs e)
		{
            Properties.Settings.Default.Save();

            if (target is IHelmertUI hui)
			{
				DateiOps.ExportPoints (hui.HelmertModel.Points);
			}
		}

		public static void CanExecuteExportPointPairsCommand (object sender, CanExecuteRoutedEventArgs e)
		{
			if (sender is IHelmertUI hui)
			{
				e.CanExecute = hui.HelmertModel.Points.Count > 0;
			}
		}

		public static CommandBinding ImportTpBinding = new CommandBinding (ApplicationCommands.Open, ExecutedImportTpCommand);

		public static void ExecutedImportTpCommand (object target, ExecutedRoutedEventArgs e)
		{
			if (target is IHelmertUI hui)
			{
				// Overwrites the current transformation parameters with the imported set.
				hui.HelmertModel.TransformationsParameter = DateiOps.ImportTp ();
			}
		}

		public static CommandBinding ExportTpBinding = new CommandBinding (ApplicationCommands.Save, ExecutedExportTpCommand);

		public static void ExecutedExportTpCommand (object target, ExecutedRoutedEventArgs e)
		{
            Properties.Settings.Default.Save();

            if (target is IHelmertUI hui)
			{
				DateiOps.ExportTp (hui.HelmertModel.TransformationsParameter);
			}
		}

		public static CommandBinding ReportBinding = new CommandBinding (ApplicationCommands.SaveAs, ExecutedReportCommand, CanExecuteReportCommand);

		public static void ExecutedReportCommand (object target, ExecutedRoutedEventArgs e)
		{
			if (target is IHelmertUI hui)
			{
				string filename = DateiOps.BrowseSave (Properties.Resources.reportDlgTitle, Properties.Resources.reportDlgFilter);
				// An empty file name is treated as no file chosen, and no report is written.
				if (filename != string.Empty)
				{
					Data.HelmertModel model = hui.HelmertModel;
					// The report lists only checked point pairs, along with the line count, the
					// transformation errors and the transformed objects.
					DateiOps.Protokoll (filename, model.TransformationsParameter, model.Points.Where (pp => pp.IsChecked), model.Linien.Count, model.Linien.TransformationErrors, model.Linien.TransformedObjects);
				}
			}
		}

		public static void CanExecuteReportCommand (object target, CanExecuteRoutedEventArgs e)
		{
			if (target is IHelmertUI hui)
			{
				// A report is offered only once a transformation has produced results.
				e.CanExecute = hui.HelmertModel.Linien.TransformationResults != null;
			}
		}

		public static CommandBinding HelpCommandBinding = new CommandBinding (ApplicationCommands.Help, ExecutedHelpCommand);

		/// <summary>
		/// The cast to AutoCADAddin selects that base type's ShowHelp.
		/// </summary>
		public static void ExecutedHelpCommand (object target, ExecutedRoutedEventArgs e) => ((AutoCADAddin)HelmertAddin.Instance).ShowHelp ();
	}
}
