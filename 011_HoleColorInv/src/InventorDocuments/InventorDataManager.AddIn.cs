using PelsaVel.Autodesk.Apps.Inventor;

namespace Hole.Color.Inv.InventorDocuments
{
	public static partial class InventorDataManager
	{
		/// <summary>
		/// The add-in whose Inventor is read; set by Initialize before every action.
		/// </summary>
		private static InventorAddIn _addIn;
	}
}
