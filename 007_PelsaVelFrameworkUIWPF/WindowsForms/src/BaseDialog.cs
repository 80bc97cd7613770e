using System;
using System.ComponentModel;
using System.Windows.Forms;
using PelsaVel.Autodesk.Apps.Inventor;
using PelsaVel.Framework.UI.WindowsForms.Controls;
using PelsaVel.Framework.UI.WPF.Dialogs;

namespace Pelsavel.Framework.UI.WindowsForms
{
    /// <summary>
    /// Form of the WinForms add-in dialogs: a footer with copyright label and about link at the
    /// bottom; the link raises AboutClicked, which each dialog answers with its about box.
    /// </summary>
    public class BaseDialog : Form, ICADsysBaseDialog
    {
        /// <summary>
        /// The add-in the dialog belongs to; set by the derived dialog.
        /// </summary>
        protected InventorAddIn _addIn;

        private readonly PelsaVelFooter _footer = new PelsaVelFooter { Dock = DockStyle.Bottom };

        [Category("PelsaVel GmbH")]
        public event EventHandler AboutClicked;

        public BaseDialog()
        {
            _footer.AboutClicked += (s, e) => AboutClicked?.Invoke(this, EventArgs.Empty);
            Controls.Add(_footer);
        }

        [Category("PelsaVel GmbH")]
        [Description("Name of the application the dialog belongs to.")]
        public string ApplicationName { get; set; }

        [Category("PelsaVel GmbH")]
        [Description("If true, a copyright label is displayed at the lower left side of the dialog.")]
        public bool ShowCopyright
        {
            get { return _footer.ShowCopyright; }
            set { _footer.ShowCopyright = value; }
        }

        [Category("PelsaVel GmbH")]
        [Description("If true, an about link is displayed at the lower left side of the dialog.")]
        public bool ShowAbout
        {
            get { return _footer.ShowAbout; }
            set { _footer.ShowAbout = value; }
        }
    }
}
