namespace Show.References.Inv
{
    partial class ZALTEROContainerForWPF
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="ZALTEROContainerForWPF"/> class.
        /// <example> This sample shows how to call the <see cref="ZALTEROContainerForWPF"/> auto form.
        /// using (ZALTEROContainerForWPF _cAutoForm = new ZALTEROContainerForWPF(addIn, cAction))
        /// {
        ///     _cAutoForm.ShowDialog();
        /// }
        /// </example>
        /// </summary>  
        public ZALTEROContainerForWPF(PelsaVel.Autodesk.Apps.Inventor.InventorAddIn addIn, ZALTEROShowReferences cAction)
        {
            InitializeComponent();
            elementHost1.Child = new ZALTERODlgShowReferences(cAction);
            _cAction = cAction;
            _addIn = addIn;
           
        }

        #region Windows Form Designer generated code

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

        /// <summary>
        ///  Required method for Designer support - do not modify 
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZALTEROContainerForWPF));
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            // 
            // elementHost1
            // 
            resources.ApplyResources(this.elementHost1, "elementHost1");
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Child = null;
            // 
            // ZALTEROContainerForWPF
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.elementHost1);
            this.Name = "ZALTEROContainerForWPF";
            this.ShowAbout = true;
            this.ShowCopyright = true;
            this.ShowIcon = false;
            this.AboutClicked += new System.EventHandler(this.OnAboutClicked);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ZALTEROShowReferences _cAction;
        private System.Windows.Forms.Integration.ElementHost elementHost1;
    }
}
