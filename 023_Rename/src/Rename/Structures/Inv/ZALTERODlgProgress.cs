/*
 * Progress dialog that shows a file name and a 0–100 percentage. It can ask the given
 * BackgroundWorker to cancel.
 */
using System;
using System.Windows.Forms;

namespace Rename.Structures.Inv
{
    public partial class ZALTERODlgProgress : Form
    {
        private System.ComponentModel.BackgroundWorker _cWorker;
        public ZALTERODlgProgress(System.ComponentModel.BackgroundWorker cWorker, Inventor.Application cInventor, bool bEnableCancel)
        {
            InitializeComponent();
            // The dialog's parent is the control wrapped around Inventor's main window handle.
            Parent = Control.FromHandle(new IntPtr(cInventor.MainFrameHWND));
            _cWorker = cWorker;

            // When cancellation is not allowed, the button is both hidden and disabled.
            CancelBtn.Visible = bEnableCancel;
            CancelBtn.Enabled = bEnableCancel;
            _cProgressBar.Maximum = 100;
            _cProgressBar.Minimum = 0;
        }
        public void SetFileName(string sText)
        {
            _cLabel2.Text = sText;
        }
        public void SetProgress(int iValue)
        {
            // Values outside 0–100 make ProgressBar throw ArgumentOutOfRangeException.
            _cProgressBar.Value = iValue;
        }

        private void OnCancel(object sender, EventArgs e)
        {
            if (_cWorker == null)
                return;
            // CancelAsync throws unless the worker supports cancellation.
            if (_cWorker.WorkerSupportsCancellation)
            {
                _cWorker.CancelAsync();
            }
        }
    }
}
