using Inventor;

namespace ContentCenter.Material.Inv
{
    /// <summary>
    /// Node of an assembly; its Content Center parts are saved through it.
    /// </summary>
    public class ZALTERODocumentNode : ZALTERONode
    {
        private Document _cDoc;

        public ZALTERODocumentNode(Document cDoc, string sName, NodeType cType) : base(sName, cType)
        {
            _cDoc = cDoc;
            DocName = cDoc.FullFileName;
        }

        public void Save()
        {
            _cDoc.Save();
        }
    }
}
