using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PelsaVel.Framework.UI.WindowsForms.Controls
{
    /// <summary>
    /// Footer of the WinForms dialogs: copyright label at the left, about link beside it. The link
    /// raises AboutClicked.
    /// </summary>
    public class PelsaVelFooter : Panel
    {
        private readonly Label _copyright = new Label { Text = "© PelsaVel GmbH", AutoSize = true, Dock = DockStyle.Left, Padding = new Padding(0, 4, 8, 0) };
        private readonly LinkLabel _about = new LinkLabel { Text = "Info", AutoSize = true, Dock = DockStyle.Left, Padding = new Padding(0, 4, 0, 0) };

        [Category("PelsaVel GmbH")]
        public event EventHandler AboutClicked;

        public PelsaVelFooter()
        {
            Height = 24;
            _about.LinkClicked += (s, e) => AboutClicked?.Invoke(this, EventArgs.Empty);
            // Docked left in reverse order: the last added stands leftmost.
            Controls.Add(_about);
            Controls.Add(_copyright);
        }

        /// <summary>
        /// Kept apart from Visible, which reads false until the form is shown.
        /// </summary>
        [Category("PelsaVel GmbH")]
        public bool ShowCopyright
        {
            get { return _showCopyright; }
            set { _copyright.Visible = _showCopyright = value; }
        }
        private bool _showCopyright = true;

        [Category("PelsaVel GmbH")]
        public bool ShowAbout
        {
            get { return _showAbout; }
            set { _about.Visible = _showAbout = value; }
        }
        private bool _showAbout = true;
    }
}
