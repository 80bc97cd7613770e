/*
 * Displays a list of transformation errors in a modal dialog bound directly to the given sequence.
 */
using System.Collections.Generic;
using PelsaVel.Framework.UI.WPF.Dialogs;

namespace Helmert.UI
{
	public partial class TransformationErrorsWindow : BaseDialog
	{
		public TransformationErrorsWindow(IEnumerable<Data.TransformationError> transformationErrors)
		{
			InitializeComponent ();
			DataContext = transformationErrors;
		}

		private void OK_Button_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			// Setting DialogResult closes the modal dialog and reports success.
			DialogResult = true;
		}
	}
}
