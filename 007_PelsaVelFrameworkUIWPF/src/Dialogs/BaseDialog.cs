using System.Windows;

namespace PelsaVel.Framework.UI.WPF.Dialogs
{
    /// <summary>
    /// Window of the add-in dialogs. Its default style (Themes/Generic.xaml) shows the content, the
    /// OK and Cancel buttons of the view model (its Ok and Cancel commands, called with the dialog;
    /// OK is enabled while the command can execute, e.g. while the view model is valid) and the
    /// footer with copyright and about link.
    /// </summary>
    public class BaseDialog : Window, ICADsysBaseDialog
    {
        public static readonly DependencyProperty ShowCopyrightProperty =
            DependencyProperty.Register("ShowCopyright", typeof(bool), typeof(BaseDialog), new PropertyMetadata(true));

        public static readonly DependencyProperty ShowAboutProperty =
            DependencyProperty.Register("ShowAbout", typeof(bool), typeof(BaseDialog), new PropertyMetadata(true));

        public bool ShowCopyright
        {
            get => (bool)GetValue(ShowCopyrightProperty);
            set => SetValue(ShowCopyrightProperty, value);
        }

        public bool ShowAbout
        {
            get => (bool)GetValue(ShowAboutProperty);
            set => SetValue(ShowAboutProperty, value);
        }

        static BaseDialog()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(BaseDialog), new FrameworkPropertyMetadata(typeof(BaseDialog)));
        }
    }
}
