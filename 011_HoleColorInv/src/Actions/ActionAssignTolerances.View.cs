using Inventor;
using Hole.Color.Inv.Views;

namespace Hole.Color.Inv.Actions
{
	internal partial class ActionAssignTolerances
	{
		/// <summary>
		/// The modeless dialog, open while the user picks.
		/// </summary>
		private ToleranceView _view;

		protected override SelectEventsSink_OnSelectEventHandler SelectHandler => SelectEvents_OnSelect;
	}
}
