using System.Collections.Generic;

namespace Rename.Structures.Inv
{
    /// <summary>
    /// A drawing of a model of the structure. It is renamed after all models, by the same rules.
    /// </summary>
    public class ZALTERODrawingDocument : ZALTERODocument
    {
        internal ZALTERODrawingDocument(ZALTEROInventorStructure cStructure) : base(cStructure, null) { }

        /// <summary>
        /// The drawing's views refer to the model documents in memory, so the models renamed
        /// before are written under their new names when the drawing is saved.
        /// </summary>
        public void Rename(List<ZALTERODocument> acModels, bool bCopyDeselected, bool bChangeIProps)
        {
            if (!RenameFile(bCopyDeselected, bChangeIProps) && ReferencesRenamedFile(acModels))
                Document.Save();
        }
    }
}
