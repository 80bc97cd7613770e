/*
 * Node for any referenced document that is not an assembly document. It reads no occurrences, so
 * it never has outgoing edges; DocumentType is set once the base constructor has finished.
 */
using Inventor;

namespace Show.References.Inv
{
    public class ZALTEROPartModel : ZALTEROModel
    {
        #region Public Constructors

        public ZALTEROPartModel(Document cInventorModel, ZALTEROModelGraph cModelGraph, ZALTEROShowReferences cAction)
            : base(cInventorModel, cModelGraph, cAction)
        {
            DocumentType = ZALTERODocumentType.Part;
        }
        #endregion Public Constructors

    }
}
