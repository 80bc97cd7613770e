using System.Collections.Generic;
using Hole.Color.Inv.ViewModels;
using Inventor;
using ColorStyle = Hole.Color.Inv.ViewModels.ColorStyle;
using InventorApplication = Inventor.Application;

namespace Hole.Color.Inv.InventorDocuments
{
    /// <summary>
    /// An assembly: its parts and sub-assemblies are the nodes below it, and colouring goes to them.
    /// </summary>
    internal class InventorAssemblyDocument : InventorDocument
    {
        /// <summary>
        /// Made by Read, which runs in the base constructor.
        /// </summary>
        private IList<InventorDocument> _children;

        public InventorAssemblyDocument(Document document, InventorDocument parent) : base(document, parent)
        {
        }

        public override void Read()
        {
            StandardAddInServer._logger.Info($"reading inventors model structure for {Document.FullFileName}");
            _children = new List<InventorDocument>();
            foreach (ComponentOccurrence occurrence in ((AssemblyDocument)Document).ComponentDefinition.Occurrences)
            {
                Document document = occurrence.Definition.Document as Document;
                if (document?.DocumentType == DocumentTypeEnum.kAssemblyDocumentObject)
                    _children.Add(new InventorAssemblyDocument(document, this));
                else if (document?.DocumentType == DocumentTypeEnum.kPartDocumentObject)
                    _children.Add(new InventorPartDocument(document, this));
            }
        }

        public override void SetColorToHoles(ConfigurationRecord record, string categoryName, InventorApplication inventorApplication)
        {
            foreach (InventorDocument child in _children)
                child.SetColorToHoles(record, categoryName, inventorApplication);
        }

        /// <summary>
        /// A hole's patterns and mirrors are in the hole's part, which colours them itself.
        /// </summary>
        public override void ColorizePatternFaces(HoleFeature holeFeature, ColorStyle colorStyle, string categoryName, InventorApplication inventorApplication)
        {
        }
    }
}
