using System.Threading;
using System.Windows;
using AutoCAD.Extensions.UI.Dialogs;
using AutoCAD.Extensions.UI.Runtime;
using PelsaVel.Framework.UI.WPF.Controls;
using PelsaVel.Framework.UI.WPF.Dialogs;

namespace PelsaVel.AutoCAD.WPF
{
    public abstract class PelsaVelAddinBaseDialog : AddinBaseDialog, ICADsysBaseDialog
    {
        #region "Class Properties"

        /// <summary>
        /// Defaults to true, so the label shows unless a dialog turns it off.
        /// </summary>
        public static readonly DependencyProperty ShowCopyrightProperty =
            DependencyProperty.Register("ShowCopyright", typeof(bool), typeof(PelsaVelAddinBaseDialog), new PropertyMetadata(true));

        [System.ComponentModel.Category("PelsaVel GmbH")]
        [System.ComponentModel.Description("If true, a copyright label is displayed at the lower left side of the dialog.")]
        public bool ShowCopyright
        {
            get => (bool) GetValue(ShowCopyrightProperty);
            set => SetValue(ShowCopyrightProperty, value);
        }

        public static readonly DependencyProperty ShowAboutProperty =
            DependencyProperty.Register("ShowAbout", typeof(bool), typeof(PelsaVelAddinBaseDialog), new PropertyMetadata(true));

        [System.ComponentModel.Category("PelsaVel GmbH")]
        [System.ComponentModel.Description("If true, an about link is displayed at the lower left side of the dialog.")]
        public bool ShowAbout
        {
            get => (bool)GetValue(ShowAboutProperty);
            set => SetValue(ShowAboutProperty, value);
        }

        #endregion

        #region Constructors

        public PelsaVelAddinBaseDialog()
        {
        }

        public PelsaVelAddinBaseDialog(AutoCADAddin autoCADAddin) : base(autoCADAddin)
        {
            // The handler captures the add-in passed here, so About always opens that add-in's
            // dialog.
            CommandBindings.Add(new System.Windows.Input.CommandBinding(PelsaVelFooter.AboutCommand, (s, e) => autoCADAddin.ShowAbout()));
        }

        static PelsaVelAddinBaseDialog()
        {
            // Runs once per type, on whichever thread first uses it, and makes that thread format
            // numbers and dates in its UI language.
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture;
            // Without this override the dialog would use its base class's style; with it, a theme
            // style keyed by this type supplies the look.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(PelsaVelAddinBaseDialog), new FrameworkPropertyMetadata(typeof(PelsaVelAddinBaseDialog)));
        }
        #endregion
    }
}
