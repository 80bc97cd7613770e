using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PelsaVel.Framework.UI.WPF.Controls
{
    /// <summary>
    /// Footer of the dialogs: copyright label and about link. The link raises AboutCommand, which
    /// each dialog binds to its own about box.
    /// </summary>
    public class PelsaVelFooter : Control
    {
        public static readonly RoutedUICommand AboutCommand = new RoutedUICommand(Properties.Resources.About, "About", typeof(PelsaVelFooter));

        public static readonly DependencyProperty ShowCopyrightProperty = DependencyProperty.Register("ShowCopyright", typeof(bool), typeof(PelsaVelFooter), new PropertyMetadata(true));
        public static readonly DependencyProperty ShowAboutProperty = DependencyProperty.Register("ShowAbout", typeof(bool), typeof(PelsaVelFooter), new PropertyMetadata(true));

        [Category("PelsaVel GmbH")]
        public bool ShowCopyright
        {
            get { return (bool)GetValue(ShowCopyrightProperty); }
            set { SetValue(ShowCopyrightProperty, value); }
        }

        [Category("PelsaVel GmbH")]
        public bool ShowAbout
        {
            get { return (bool)GetValue(ShowAboutProperty); }
            set { SetValue(ShowAboutProperty, value); }
        }

        static PelsaVelFooter()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(PelsaVelFooter), new FrameworkPropertyMetadata(typeof(PelsaVelFooter)));
        }
    }
}
