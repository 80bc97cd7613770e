/*
 * Defines the Helmert ribbon dialog, which takes its HelmertModel from the XAML resource
 * "helmertModel" and uses itself as rootPanel's data context. It registers the shared command
 * bindings from Commands and provides the transform command handlers itself. Buttons hand point
 * entry and object selection to the model. Point entry hides the dialog while picks are made in
 * the drawing, then shows it modally again.
 */
using System;
using System.Windows.Controls.Ribbon;
using System.Windows.Input;

namespace Helmert.UI
{
	public partial class DialogWindow:RibbonWindow, IHelmertUI
	{
		public Data.HelmertModel HelmertModel => ((Data.HelmertModel)Resources["helmertModel"]);
		
		public bool NoScale { get; set; }

		AutoCAD.Extensions.UI.Controls.LayerComboBox ulcb = new AutoCAD.Extensions.UI.Controls.LayerComboBox();

		public DialogWindow ()
		{
			InitializeComponent ();
			rootPanel.DataContext = this;
			CommandBindings.Add (Commands.RemovePointPairsCommandBinding);
			CommandBindings.Add (Commands.ImportPointPairsBinding);
			CommandBindings.Add (Commands.ExportPointPairsBinding);
			CommandBindings.Add (Commands.ImportTpBinding);
			CommandBindings.Add (Commands.ExportTpBinding);
			CommandBindings.Add (Commands.ReportBinding);
			CommandBindings.Add (Commands.HelpCommandBinding);
		}

		private void btn_addPointPairs_Click (object sender, System.Windows.RoutedEventArgs e)
		{
			Hide ();
			HelmertModel.EnterPointPairs ();
			ShowDialog ();
			Activate ();
		}

		private void btn_selectObjects_Click (object sender, System.Windows.RoutedEventArgs e)
		{
			HelmertModel.ObjekteWaehlen ();
		}

		public void ExecutedTransformCommand (object target, ExecutedRoutedEventArgs e)
		{
			if (target is IHelmertUI hui)
			{
				Data.HelmertModel helmert = hui.HelmertModel;
				// The target layer is created from the combo box entry before transforming, so the
				// model receives an existing layer.
				if (helmert.copyOnNewLayer)
				{
					helmert.LayerToInsertOn = cmb_layerToInsertOn.CreateEnteredLayer ();
				}

				// Copying comes from the saved settings, while NoScale is read from the window
				// passed as target.
				helmert.Transformieren (Helmert.Properties.Settings.Default.copy, ((DialogWindow)target).NoScale);
			}
		}

		public void CanExecuteTransformCommand (object sender, CanExecuteRoutedEventArgs e)
		{
			if (sender is IHelmertUI hui)
			{
				e.CanExecute = ((hui.HelmertModel != null) && (hui.HelmertModel.ReadyToTransform));
			}
		}

		/// <summary>
		/// The layer combo is active only when both "copy" and "new layer" are checked; an unset
		/// checkbox counts as unchecked.
		/// </summary>
		public bool IsCmbInsertOnLayerEnabled => (rchk_copyOriginals.IsChecked ?? false) && (rchk_insertOnNewLayer.IsChecked ?? false);

		private void Window_KeyDown (object sender, KeyEventArgs e)
		{
			// Return runs the Transform command when it could run: with ReadyToTransform, and the
			// target layer created first.
			if (e.Key == Key.Return && sender is DialogWindow && ((DialogWindow)sender).HelmertModel.ReadyToTransform)
			{
				// Passing null is acceptable because ExecutedTransformCommand never reads its
				// event arguments.
				ExecutedTransformCommand (sender, null);
				e.Handled = true;
			}
		}

		private void RibbonIntegerUpDown_ValueChanged (object sender, System.Windows.RoutedPropertyChangedEventArgs<Int32> e)
		{
            // Saves the changed setting and invalidates the model so its dependent values are
            // recomputed.
            Helmert.Properties.Settings.Default.Save ();
            HelmertModel.InvalidateModel();
        }
	}
}
