using System.Collections.Generic;
using System.Windows.Forms;

namespace ContentCenter.Material.Inv
{
    /// <summary>
    /// Node of the checkable tree in the dialog. Assemblies pass the collection on to their child
    /// nodes; Content Center part nodes add themselves.
    /// </summary>
    public class ZALTERONode : TreeNode
    {
        public NodeType Type { get; private set; }

        /// <summary>
        /// The file of the node's document.
        /// </summary>
        public string DocName { get; protected set; }

        public ZALTERONode(string sName, NodeType cType) : base(sName)
        {
            Type = cType;
        }

        internal virtual void GetAllCheckedPartNodes(List<ZALTEROContentCenterNode> acNodes)
        {
            foreach (ZALTERONode cNode in Nodes)
                cNode.GetAllCheckedPartNodes(acNodes);
        }

        internal virtual void GetAllPartNodes(List<ZALTEROContentCenterNode> acNodes)
        {
            foreach (ZALTERONode cNode in Nodes)
                cNode.GetAllPartNodes(acNodes);
        }
    }
}
