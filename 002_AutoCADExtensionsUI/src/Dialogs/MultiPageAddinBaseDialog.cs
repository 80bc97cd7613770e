/*
 * Abstract base for multi-page dialogs. It extends the add-in dialog with Next and Back labels and
 * binds NavigationCommands.NextPage and PreviousPage to virtual handlers. Its own style replaces
 * the one set by the base constructor, because initialize runs after the base constructor has
 * finished. The base handlers do nothing and always allow execution, so page switching is left to
 * subclasses.
 */
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using AutoCAD.Extensions.UI.Properties;
using AutoCAD.Extensions.UI.Runtime;
using AutoCAD.Extensions.UI.Utilities;

namespace AutoCAD.Extensions.UI.Dialogs
{
    public abstract class MultiPageAddinBaseDialog : AddinBaseDialog, IMultiPageAddinBaseDialog
    {
        #region Dependency Properties

        [Category("Common")]
        [Description("Label of the Next-Button")]
        public object NextContent { get => GetValue(NextContentProperty); set => SetValue(NextContentProperty, value); }
        /// <summary>
        /// The default label comes from the localized resources and is evaluated once, at type
        /// initialization.
        /// </summary>
        public static readonly DependencyProperty NextContentProperty = DependencyProperty.Register("NextContent", typeof(object), typeof(AddinBaseDialog), new PropertyMetadata(Properties.Resources.Next));


        [Category("Common")]
        [Description("Label of the Back-Button")]
        public object BackContent { get => GetValue(BackContentProperty); set => SetValue(BackContentProperty, value); }
        public static readonly DependencyProperty BackContentProperty = DependencyProperty.Register("BackContent", typeof(object), typeof(AddinBaseDialog), new PropertyMetadata(Properties.Resources.Back));

        #endregion Dependency Properties

        #region Constructors

        static MultiPageAddinBaseDialog()
        {
            // Repeats the culture alignment because a derived static constructor can run before
            // the base one.
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture;
            // Makes WPF look for a theme style keyed to this type rather than to the base dialog.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MultiPageAddinBaseDialog), new FrameworkPropertyMetadata(typeof(MultiPageAddinBaseDialog)));
        }

        public MultiPageAddinBaseDialog(AutoCADAddin autocadAddin) : base(autocadAddin)
        {
            // The base constructor has already added the Help, About, OK and Cancel bindings;
            // initialize adds the navigation bindings after them.
            initialize();
        }

        public MultiPageAddinBaseDialog()
        {
            initialize();
        }

        private void initialize()
        {
            // Overwrites the style the base constructor assigned; a missing key leaves Style null.
            Style = new AutoCADExtensionsResourceDictionary { Path = "Dialogs/Dialogs.xaml" }["MultiPageAddinBaseDialogStyle"] as Style;

            CommandBindings.Add(new CommandBinding(NavigationCommands.NextPage, OnNext, CanNext));
            CommandBindings.Add(new CommandBinding(NavigationCommands.PreviousPage, OnBack, CanBack));
        }

        #endregion Constructors

        #region Event Handlers

        public virtual void OnNext(object sender, ExecutedRoutedEventArgs e)
        {
        }

        public virtual void CanNext(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        public virtual void OnBack(object sender, ExecutedRoutedEventArgs e)
        {
        }

        public virtual void CanBack(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        #endregion Event Handlers
    }
}
