namespace Rename.Structures.Inv
{
    partial class ZALTERODlgProgress
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZALTERODlgProgress));
            this._cLabel2 = new System.Windows.Forms.Label();
            this._cProgressBar = new System.Windows.Forms.ProgressBar();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _cLabel2
            // 
            resources.ApplyResources(this._cLabel2, "_cLabel2");
            this._cLabel2.Name = "_cLabel2";
            // 
            // _cProgressBar
            // 
            resources.ApplyResources(this._cProgressBar, "_cProgressBar");
            this._cProgressBar.Name = "_cProgressBar";
            // 
            // CancelBtn
            // 
            resources.ApplyResources(this.CancelBtn, "CancelBtn");
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.UseVisualStyleBackColor = true;
            this.CancelBtn.Click += new System.EventHandler(this.OnCancel);
            // 
            // ZALTERODlgProgress
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this._cProgressBar);
            this.Controls.Add(this._cLabel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ZALTERODlgProgress";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label _cLabel2;
        private System.Windows.Forms.ProgressBar _cProgressBar;
        private System.Windows.Forms.Button CancelBtn;
    }
}
