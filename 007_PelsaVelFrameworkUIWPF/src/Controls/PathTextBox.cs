/*
 * A text box for entering a file path, whose template supplies a header presenter and an inner
 * TextBox. PathTextBox holds the layout and filter properties and the extension test. The generic
 * subclass adds the dialog type and a fixed list of validation rules. Once the template is
 * applied, the inner TextBox's Text is bound back to the outer control's Text with those rules
 * attached, so every keystroke updates Text, runs the rules and through them sets IsPathValid.
 * Focus that lands on the outer control is passed on to the inner TextBox.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using PelsaVel.Framework.UI.WPF.Commands;
using Microsoft.Win32;
using PelsaVel.Framework.UI.WPF.Properties;

namespace PelsaVel.Framework.UI.WPF.Controls
{
    [TemplatePart(Name = PART_Header, Type = typeof(ContentPresenter))]
    [TemplatePart(Name = PART_Text, Type = typeof(TextBox))]
    public abstract class PathTextBox : TextBox
    {
        #region Konstanten

        /// <summary>
        /// These are the names the template must use. OnApplyTemplate looks up only PART_Text.
        /// </summary>
        protected const String PART_Header = "PART_Header";
        protected const String PART_Text = "PART_Text";

        #endregion Konstanten

        #region Dependency Properties

        public static readonly DependencyProperty BrowseButtonLabelProperty = DependencyProperty.Register("BrowseButtonLabel", typeof(Object), typeof(PathTextBox), new PropertyMetadata("Durchsuchen..."));
        public static readonly DependencyProperty BrowseButtonWidthProperty = DependencyProperty.Register("BrowseButtonWidth", typeof(Double), typeof(PathTextBox), new PropertyMetadata(90.0));
        /// <summary>
        /// The default is a single label/pattern pair that yields the pattern "*.*". checkExtension
        /// turns it into ^.*\..*$, so only paths containing a dot pass: "C:\a\b.txt" passes and
        /// "C:\a\b" fails.
        /// </summary>
        public static readonly DependencyProperty FileDialogFilterProperty = DependencyProperty.Register("FileDialogFilter", typeof(String), typeof(PathTextBox), new PropertyMetadata("Alle Dateien (*.*)|*.*"));
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(Object), typeof(PathTextBox), new PropertyMetadata(String.Empty));
        public static readonly DependencyProperty HeaderWidthProperty = DependencyProperty.Register("HeaderWidth", typeof(Double), typeof(PathTextBox), new PropertyMetadata(Double.NaN));
        /// <summary>
        /// Starts as true, so the control reads as valid before any rule has run.
        /// </summary>
        public static readonly DependencyProperty IsPathValidProperty = DependencyProperty.Register("IsPathValid", typeof(Boolean), typeof(PathTextBox), new PropertyMetadata(true));
        public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register("Orientation", typeof(Orientation), typeof(PathTextBox), new PropertyMetadata(Orientation.Horizontal));

        #endregion Dependency Properties

        #region Public Properties

     
        /// <summary>
        /// Ignore wrong file extension
        /// </summary>
        [Description("Don't throw error if extension of selected file doesn't match FileDialogFilter"), Category("Common")]
        public Boolean AllowInvalidExtension { get; set; }
        /// <summary>
        /// Recomputed from the current FileDialogFilter on every read.
        /// </summary>
        public IEnumerable<String> AllowedExtensions
        {
            get 
            {
                // Filter entries alternate label and pattern, so the odd indices hold the
                // patterns, each of which may list several separated by ';'. Example:
                // "Text (*.txt)|*.txt|Images|*.png;*.jpg" yields "*.txt", "*.png" and "*.jpg".
                return FileDialogFilter.Split('|').Where((string ext, int i) => i % 2 == 1).SelectMany(ext => ext.Split(';'));
            }
        }
        [Description("Label of the Browse Button"), Category("Common")]
        public Object BrowseButtonLabel
        {
            get { return GetValue(BrowseButtonLabelProperty); }
            set { SetValue(BrowseButtonLabelProperty, value); }
        }
        [Description("The Width of the Label"), Category("Layout"), TypeConverter(typeof(LengthConverter))]
        public Double BrowseButtonWidth
        {
            get { return (Double)GetValue(BrowseButtonWidthProperty); }
            set { SetValue(BrowseButtonWidthProperty, value); }
        }
        [Description("Filter string that determines what types of files are displayed from the FileDialog"), Category("Common")]
        public String FileDialogFilter
        {
            get { return (String)GetValue(FileDialogFilterProperty); }
            set
            {
                // A filter must be made of label|pattern pairs, so it needs an even number of
                // '|'-separated parts. "Text|*.txt" has 2 and is accepted, while
                // "Text|*.txt|Images" has 3 and throws. This check runs only through this wrapper,
                // because XAML, bindings, styles and SetValue write the dependency property
                // directly.
                if (value.Split('|').Length % 2 != 0)
                {
                    throw new ArgumentException(Properties.Resources.FileDialogInvalidFilter);
                }
                SetValue(FileDialogFilterProperty, value);
            }
        }
        [Description("Pfad zu ..."), Category("Common")]
        public Object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }
        [Description("The Width of the Header"), Category("Layout"), TypeConverter(typeof(LengthConverter))]
        public Double HeaderWidth
        {
            get { return (Double)GetValue(HeaderWidthProperty); }
            set { SetValue(HeaderWidthProperty, value); }
        }
        [Description("Is the entered Path valid"), Category("Common"), ReadOnly(true)]
        public Boolean IsPathValid
        {
            get { return (Boolean)GetValue(IsPathValidProperty); }
            set
            {
                // Writes only on a real change. Every validation rule calls this setter on each
                // run.
                if ((Boolean)GetValue(IsPathValidProperty) != value)
                {
                    SetValue(IsPathValidProperty, value);
                }
            }
        }
        [Category("Layout")]
        public Orientation Orientation
        {
            get { return (Orientation)GetValue(OrientationProperty); }
            set { SetValue(OrientationProperty, value); }
        }

        #endregion Public Properties

        #region Protected Fields

        /// <summary>
        /// Holds the template's PART_Text, set in OnApplyTemplate. It is null until the template
        /// has been applied.
        /// </summary>
        protected TextBox TextBox;

        #endregion Protected Fields

        #region Constructors

        static PathTextBox()
        {
            // Points the default style lookup at a style keyed by the PathTextBox type, which
            // supplies the template.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(PathTextBox), new FrameworkPropertyMetadata(typeof(PathTextBox)));
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// FileExtensionRule calls this unless AllowInvalidExtension is set.
        /// </summary>
        public Boolean checkExtension(String filepath)
        {
            // Each wildcard pattern becomes a case-insensitive regex, and the path passes if any
            // of them matches the whole of it. Example: "*.txt" becomes "^.*\.txt$" and matches
            // "C:\a\b.TXT", not "C:\a\b.txt.bak".
            return AllowedExtensions.Any(ext => Regex.Match(filepath, "^" + ext.Replace(".", "\\.").Replace("*", ".*") + "$", RegexOptions.IgnoreCase).Success);
        }

        #endregion Public Methods
    }

    /// <summary>
    /// Fixes the dialog type. The new() constraint lets BrowseCommand create a fresh dialog each
    /// time it runs.
    /// </summary>
    public abstract class PathTextBox<FileDialogType> : PathTextBox
        where FileDialogType : FileDialog, new()
    {
        #region Konstanten

        /// <summary>
        /// The rules passed in by the derived control. OnApplyTemplate attaches them in this order
        /// to the inner binding, and reuses the same instances if the template is applied again.
        /// </summary>
        public readonly IEnumerable<ValidationRule> PathValidationRules;

        #endregion Konstanten

        #region Public Properties

        [Description("Text that appears in the title bar of the file dialog"), Category("Common")]
        public String DialogTitle { get; set; }

        #endregion Public Properties

        #region Commands

        /// <summary>
        /// A new command is built on each read. The dialog opens in the folder of the current text,
        /// or in its own default when the text is blank or no path. Text changes only when the dialog is
        /// confirmed.
        /// </summary>
        public ICommand BrowseCommand { get { return new DelegateCommand(() => { FileDialog fd = new FileDialogType(); fd.Title = DialogTitle; fd.Filter = FileDialogFilter; fd.InitialDirectory = String.IsNullOrWhiteSpace(Text) || Text.IndexOfAny(System.IO.Path.GetInvalidPathChars()) >= 0 ? "" : System.IO.Path.GetDirectoryName(Text); if (fd.ShowDialog() == true) { Text = fd.FileName; } }); } }

        #endregion Commands

        #region Constructors

        public PathTextBox(IEnumerable<ValidationRule> pathValidationRules)
        {
            this.PathValidationRules = pathValidationRules;
            // Moves focus from the outer control to the inner TextBox. This depends on
            // OnApplyTemplate having set TextBox before focus arrives.
            this.GotFocus += (s, e) => TextBox.Focus();
        }

        #endregion Constructors

        #region Public Methods

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The template must provide a TextBox named PART_Text, otherwise TextBox is null and
            // the SetBinding call below throws.
            TextBox = GetTemplateChild(PART_Text) as TextBox;
            // FindAncestor walks up from the inner TextBox to this control, so the binding source,
            // and the ResolvedSource the rules read, is the PathTextBox itself. PropertyChanged
            // pushes and validates on every keystroke rather than waiting for focus to leave.
            Binding textBinding = new Binding("Text") { RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor) { AncestorType = typeof(PathTextBox) }, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged };
            foreach (ValidationRule vr in this.PathValidationRules)
            {
                textBinding.ValidationRules.Add(vr);
            }
            TextBox.SetBinding(TextBox.TextProperty, textBinding);
        }

        #endregion Public Methods
    }
}
