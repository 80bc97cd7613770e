using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ContentCenter.Material.Inv
{
    /// <summary>
    /// The Content Center parts of the active assembly as a checkable tree, nested or flat, and the
    /// materials of the active library; OK gives the checked parts the chosen material.
    /// </summary>
    public partial class ZALTERODlgChangeMaterial : Form
    {
        private ZALTEROChangeMaterialAction _cAction;

        // the root assembly's node, the top of the tree; null without an assembly
        private ZALTERONode _cRoot;

        // what the change takes on its worker thread, fixed on OK
        private List<ZALTERONode> _acNodes = new List<ZALTERONode>();
        private string _sMaterial;

        public ZALTERODlgChangeMaterial(Inventor.Application cInventorApplication)
        {
            InitializeComponent();
            _cAction = new ZALTEROChangeMaterialAction(this, cInventorApplication);
            ZALTEROAssemblyDocument cRootDoc = _cAction.GetRootAssembly();
            if (cRootDoc == null)
                return;
            _cRoot = cRootDoc.AssemblyNode;
            _cTree.Nodes.Add(_cAction.CreateTree(_cRoot, _cHierarchical.Checked));
            _cTree.ExpandAll();
            _cMaterials.DisplayMember = "DisplayName";
            _cMaterials.DataSource = _cAction.ReadInventorMaterials();
        }

        public IEnumerable<ZALTERONode> GetTreeViewNodes()
        {
            return _acNodes;
        }

        public string GetNewMaterial()
        {
            return _sMaterial;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Without an assembly there is nothing to choose; the action has told the user.
            if (_cRoot == null)
                Close();
        }

        private void OnHierarchicalChanged(object sender, EventArgs e)
        {
            Dictionary<string, bool> acNames2Checked = _cAction.SaveCheckings();
            _cAction.CreateTree(_cRoot, _cHierarchical.Checked);
            _cAction.ResetCheckings(acNames2Checked);
            _cTree.ExpandAll();
        }

        private void OnOK(object sender, EventArgs e)
        {
            _acNodes = _cTree.Nodes.Cast<ZALTERONode>().ToList();
            _sMaterial = ((ZALTEROMaterial)_cMaterials.SelectedItem)?.DisplayName;
            _cAction.ChangeAction();
            DialogResult = DialogResult.OK;
        }
    }
}
