using System.Collections.Generic;
using System.Windows.Forms;
using Inventor;

namespace ContentCenter.Material.Inv
{
    /// <summary>
    /// The structure of the active assembly: its assemblies and Content Center parts.
    /// </summary>
    public class ZALTEROInventorStructure
    {
        private Inventor.Application _cInvAppl;

        /// <summary>
        /// Null until Read.
        /// </summary>
        public ZALTEROAssemblyDocument RootDocument { get; private set; }

        public ZALTEROInventorStructure(Inventor.Application cInventorApplication)
        {
            _cInvAppl = cInventorApplication;
        }

        public void Read(AssemblyDocument cDoc)
        {
            RootDocument = new ZALTEROAssemblyDocument(cDoc, null, true);
            RootDocument.Read(null, 0);
        }

        /// <summary>
        /// Builds the tree under cRoot again, nested or flat; the nodes are detached from the
        /// previous tree first.
        /// </summary>
        public ZALTERONode CreateTree(ZALTERONode cRoot, bool bIsHierarchical)
        {
            if (RootDocument == null)
                return cRoot;
            Detach(cRoot.Nodes);
            return RootDocument.CreateSortedTree(cRoot, bIsHierarchical);
        }

        private static void Detach(TreeNodeCollection acNodes)
        {
            foreach (TreeNode cNode in acNodes)
                Detach(cNode.Nodes);
            acNodes.Clear();
        }

        public Dictionary<string, bool> SaveCheckings()
        {
            Dictionary<string, bool> acNames2Checked = new Dictionary<string, bool>();
            if (RootDocument != null)
                RootDocument.SaveCheckings(ref acNames2Checked);
            return acNames2Checked;
        }

        public void ResetCheckings(ref Dictionary<string, bool> acNames2Checked)
        {
            if (RootDocument != null)
                RootDocument.ResetCheckings(ref acNames2Checked);
        }
    }
}
