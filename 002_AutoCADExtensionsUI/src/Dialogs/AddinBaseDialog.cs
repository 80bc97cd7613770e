/*
 * Abstract base for add-in dialog windows. It applies a shared style from the library's resource
 * dictionary and binds OK and Cancel to routed commands that set DialogResult. OK uses the custom
 * OkCommand and Cancel uses ApplicationCommands.Stop, with virtual handlers for subclasses to
 * override. The constructor that takes an AutoCADAddin also binds Help and About to that add-in.
 * Button labels, button visibility and extra buttons are exposed as dependency properties.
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
    public abstract class AddinBaseDialog : Window
    {
        #region Commands

        /// <summary>
        /// Created lazily on first access and shared by every dialog; routed commands match by
        /// instance, so the bindings and any control invoking OK see this same object.
        /// </summary>
        public static RoutedUICommand OkCommand => okCommand ??= new RoutedUICommand("OK", "OK", typeof(AddinBaseDialog));

        #endregion Commands

        #region Dependency Properties

        [Category("Common")]
        [Description("Label of the OK-Button")]
        public object OkContent { get => GetValue(OkContentProperty); set => SetValue(OkContentProperty, value); }
        public static readonly DependencyProperty OkContentProperty = DependencyProperty.Register("OkContent", typeof(object), typeof(AddinBaseDialog), new PropertyMetadata("OK"));


        [Category("Common")]
        [Description("Label of the Cancel-Button")]
        public object CancelContent { get => GetValue(CancelContentProperty); set => SetValue(CancelContentProperty, value); }
        /// <summary>
        /// The default label is read from the localized resources once, when the static fields are
        /// initialized, whereas OK's default is a fixed string.
        /// </summary>
        public static readonly DependencyProperty CancelContentProperty = DependencyProperty.Register("CancelContent", typeof(object), typeof(AddinBaseDialog), new PropertyMetadata(Properties.Resources.Cancel));


        [Category("Appearance")]
        [Description("Show the Buttons [OK], [Cancel] and [Help]")]
        public bool ShowButtons { get => (bool)GetValue(ShowButtonsProperty); set => SetValue(ShowButtonsProperty, value); }
        public static readonly DependencyProperty ShowButtonsProperty = DependencyProperty.Register("ShowButtons", typeof(bool), typeof(AddinBaseDialog), new PropertyMetadata(true));

        #endregion Dependency Properties

        #region Commands

        public static RoutedUICommand AboutCommand => aboutCommand ??= new RoutedUICommand(Properties.Resources.About, "About", typeof(AddinBaseDialog));

        #endregion Commands

        #region Dependency Properties

        public object AdditionalButtons { get => GetValue(AdditionalButtonsProperty); set => SetValue(AdditionalButtonsProperty, value); }
        public static readonly DependencyProperty AdditionalButtonsProperty = DependencyProperty.Register("AdditionalButtons", typeof(object), typeof(AddinBaseDialog));

        #endregion Dependency Properties

        #region Constructors

        static AddinBaseDialog()
        {
            // Aligns the formatting culture of the thread that first touches the type with its UI
            // culture, so numbers and dates format in the interface language; other threads are
            // not changed.
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the style and the OK and Cancel
        /// bindings exist before Help and About are added.
        /// </summary>
        public AddinBaseDialog(AutoCADAddin autocadAddin):this()
        {
            // Without these bindings, controls using Help or About find no handler in the dialog
            // and stay disabled.
            CommandBindings.Add(new CommandBinding(ApplicationCommands.Help, (s, e) => autocadAddin.ShowHelp()));
            CommandBindings.Add(new CommandBinding(AboutCommand, (s, e) => autocadAddin.ShowAbout()));
        }

        public AddinBaseDialog()
        {
            // A new resource dictionary is built on every construction; if the key is missing, the
            // as-cast leaves Style null.
            Style = new AutoCADExtensionsResourceDictionary { Path = "Dialogs/Dialogs.xaml" }["AddinBaseDialogStyle"] as Style;

            // WPF asks CanOk to enable controls bound to OK; the base always allows it.
            CommandBindings.Add(new CommandBinding(OkCommand, OnOk, CanOk));
            CommandBindings.Add(new CommandBinding(ApplicationCommands.Stop, OnCancel));
        }

        #endregion Constructors

        #region Event Handlers

        public virtual void OnOk(object sender, ExecutedRoutedEventArgs e)
        {
            // Setting DialogResult closes the window, but throws InvalidOperationException if the
            // window was not opened with ShowDialog.
            DialogResult = true;
        }

        public virtual void CanOk(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        public virtual void OnCancel(object sender, ExecutedRoutedEventArgs e)
        {
            // Any control using ApplicationCommands.Stop cancels the dialog through this binding.
            DialogResult = false;
        }

        #endregion Event Handlers

        private static RoutedUICommand okCommand;
        private static RoutedUICommand aboutCommand;
    }
}
