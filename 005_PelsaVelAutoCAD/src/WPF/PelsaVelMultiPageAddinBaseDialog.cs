/*
 * Adds page navigation to the add-in dialog. Two content properties hold the Next and Back button
 * labels, and their defaults come from the resource strings. Both constructors bind the standard
 * NextPage and PreviousPage navigation commands to virtual handlers on the window. By default
 * those handlers do nothing and always allow the command, so subclasses override OnNext and OnBack
 * to switch pages and CanNext and CanBack to disable the buttons. The static constructor repeats
 * the culture setting and style-key override for this type.
 */
using System.Windows;
using System.Windows.Input;
using AutoCAD.Extensions.UI.Dialogs;
using AutoCAD.Extensions.UI.Runtime;
using PelsaVel.AutoCAD.UI.Runtime;
using System.Threading;
using PelsaVel.AutoCAD.UI.Properties;

namespace PelsaVel.AutoCAD.WPF
{
    public abstract class PelsaVelMultiPageAddinBaseDialog : PelsaVelAddinBaseDialog, IMultiPageAddinBaseDialog
    {
        #region "Class Properties"

        /// <summary>
        /// The default label is read from resources once, when the type is initialized. Later
        /// culture changes don't alter this stored default.
        /// </summary>
        public static readonly DependencyProperty NextContentProperty =
            DependencyProperty.Register("NextContent", typeof(object), typeof(PelsaVelMultiPageAddinBaseDialog), new PropertyMetadata(PelsaVel.AutoCAD.UI.Properties.Resources.Next));

        [System.ComponentModel.Category("Common")]
        [System.ComponentModel.Description("Label of the Next-Button")]
        public object NextContent
        {
            get => GetValue(NextContentProperty);
            set => SetValue(NextContentProperty, value);
        }

        public static readonly DependencyProperty BackContentProperty =
            DependencyProperty.Register("BackContent", typeof(object), typeof(PelsaVelMultiPageAddinBaseDialog), new PropertyMetadata(PelsaVel.AutoCAD.UI.Properties.Resources.Back));

        [System.ComponentModel.Category("Common")]
        [System.ComponentModel.Description("Label of the Back-Button")]
        public object BackContent
        {
            get => GetValue(BackContentProperty);
            set => SetValue(BackContentProperty, value);
        }
        #endregion

        #region Constructors

        /// <summary>
        /// The base constructor binds About to the add-in before the navigation bindings are added
        /// here.
        /// </summary>
        public PelsaVelMultiPageAddinBaseDialog(PelsaVelAutoCADAddin autocadAddin) : base(autocadAddin)
        {
            initialize();
        }

        /// <summary>
        /// Used without an add-in, so only navigation is bound and About has no handler.
        /// </summary>
        public PelsaVelMultiPageAddinBaseDialog()
        {
            initialize();
        }


        private void initialize()
        {
            // Commands raised inside the window bubble up to these bindings. The Can handlers are
            // queried whenever WPF re-evaluates whether a command can run.
            this.CommandBindings.Add(new CommandBinding(NavigationCommands.NextPage, this.OnNext, this.CanNext));
            this.CommandBindings.Add(new CommandBinding(NavigationCommands.PreviousPage, this.OnBack, this.CanBack));
        }

        static PelsaVelMultiPageAddinBaseDialog()
        {
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture;
            DefaultStyleKeyProperty.OverrideMetadata(typeof(PelsaVelMultiPageAddinBaseDialog), new FrameworkPropertyMetadata(typeof(PelsaVelMultiPageAddinBaseDialog)));
        }
        #endregion

        #region INavigation Implementation

        /// <summary>
        /// Default does nothing. A subclass must override this to actually move to the next page.
        /// </summary>
        public virtual void OnNext(object sender, ExecutedRoutedEventArgs e)
        {
            return;
        }

        /// <summary>
        /// Next is always enabled unless a subclass overrides this and sets CanExecute to false,
        /// for example on the last page.
        /// </summary>
        public virtual void CanNext(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        /// <summary>
        /// Default does nothing. A subclass must override this to go back a page.
        /// </summary>
        public virtual void OnBack(object sender, ExecutedRoutedEventArgs e)
        {
            return;
        }

        /// <summary>
        /// Back is always enabled, even on the first page, unless a subclass overrides this.
        /// </summary>
        public virtual void CanBack(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        #endregion
    }
}
