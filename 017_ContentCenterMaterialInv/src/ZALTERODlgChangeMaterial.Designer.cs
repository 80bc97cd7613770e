namespace ContentCenter.Material.Inv
{
    partial class ZALTERODlgChangeMaterial
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this._cTree = new System.Windows.Forms.TreeView();
            this._cHierarchical = new System.Windows.Forms.CheckBox();
            this._cMaterialLabel = new System.Windows.Forms.Label();
            this._cMaterials = new System.Windows.Forms.ComboBox();
            this._cOK = new System.Windows.Forms.Button();
            this._cCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _cTree
            // 
            this._cTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._cTree.CheckBoxes = true;
            this._cTree.Location = new System.Drawing.Point(12, 12);
            this._cTree.Name = "_cTree";
            this._cTree.Size = new System.Drawing.Size(360, 300);
            this._cTree.TabIndex = 0;
            // 
            // _cHierarchical
            // 
            this._cHierarchical.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._cHierarchical.AutoSize = true;
            this._cHierarchical.Checked = true;
            this._cHierarchical.Location = new System.Drawing.Point(12, 320);
            this._cHierarchical.Name = "_cHierarchical";
            this._cHierarchical.TabIndex = 1;
            this._cHierarchical.Text = "Show the assembly structure";
            this._cHierarchical.CheckedChanged += new System.EventHandler(this.OnHierarchicalChanged);
            // 
            // _cMaterialLabel
            // 
            this._cMaterialLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._cMaterialLabel.AutoSize = true;
            this._cMaterialLabel.Location = new System.Drawing.Point(12, 352);
            this._cMaterialLabel.Name = "_cMaterialLabel";
            this._cMaterialLabel.Text = "New material";
            // 
            // _cMaterials
            // 
            this._cMaterials.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._cMaterials.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cMaterials.Location = new System.Drawing.Point(100, 348);
            this._cMaterials.Name = "_cMaterials";
            this._cMaterials.Size = new System.Drawing.Size(272, 21);
            this._cMaterials.TabIndex = 2;
            // 
            // _cOK
            // 
            this._cOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._cOK.Location = new System.Drawing.Point(216, 382);
            this._cOK.Name = "_cOK";
            this._cOK.Size = new System.Drawing.Size(75, 23);
            this._cOK.TabIndex = 3;
            this._cOK.Text = "OK";
            this._cOK.Click += new System.EventHandler(this.OnOK);
            // 
            // _cCancel
            // 
            this._cCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._cCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._cCancel.Location = new System.Drawing.Point(297, 382);
            this._cCancel.Name = "_cCancel";
            this._cCancel.Size = new System.Drawing.Size(75, 23);
            this._cCancel.TabIndex = 4;
            this._cCancel.Text = "Cancel";
            // 
            // ZALTERODlgChangeMaterial
            // 
            this.AcceptButton = this._cOK;
            this.CancelButton = this._cCancel;
            this.ClientSize = new System.Drawing.Size(384, 417);
            this.Controls.Add(this._cTree);
            this.Controls.Add(this._cHierarchical);
            this.Controls.Add(this._cMaterialLabel);
            this.Controls.Add(this._cMaterials);
            this.Controls.Add(this._cOK);
            this.Controls.Add(this._cCancel);
            this.MinimizeBox = false;
            this.Name = "ZALTERODlgChangeMaterial";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Content Center material";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TreeView _cTree;
        private System.Windows.Forms.CheckBox _cHierarchical;
        private System.Windows.Forms.Label _cMaterialLabel;
        private System.Windows.Forms.ComboBox _cMaterials;
        private System.Windows.Forms.Button _cOK;
        private System.Windows.Forms.Button _cCancel;
    }
}
