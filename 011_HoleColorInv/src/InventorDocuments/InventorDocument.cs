/*
 * Abstract node of a document tree that holds an Inventor document and its parent node. The
 * constructor stores both and then calls the abstract Read, so a subclass's Read runs before that
 * subclass's own constructor body. Subclasses also supply the hole coloring steps.
 */
using PelsaVel.Autodesk.Apps.Inventor;
using Hole.Color.Inv.ViewModels;
using Inventor;
using ColorStyle = Hole.Color.Inv.ViewModels.ColorStyle;
using InventorApplication = Inventor.Application;

namespace Hole.Color.Inv.InventorDocuments
{
    /// <summary>
    /// root document of file tree. can be part or assea document
    /// </summary>
    public abstract class InventorDocument
	{
		/// <summary>
		/// root inventor document
		/// </summary>
		public Document Document { get; protected set; }
		/// <summary>
		/// Null for a root node, as ReadInventorStructure creates it.
		/// </summary>
		protected InventorDocument Parent { get; set; }
		public InventorDocument(Document document, InventorDocument parent)
		{
			Document = document;
			Parent = parent;

			// Fields that a subclass sets in its own constructor body are still unset while Read
			// runs here.
			Read();
		}

		#region <<document read methods>>

		public abstract void Read();

		#endregion

		#region <<color methods>>

		public abstract void SetColorToHoles(ConfigurationRecord record, string categoryName, InventorApplication inventorApplication);

		public abstract void ColorizePatternFaces(Inventor.HoleFeature holeFeature, ColorStyle colorStyle, string categoryName, InventorApplication inventorApplication);

		#endregion

	}

}
