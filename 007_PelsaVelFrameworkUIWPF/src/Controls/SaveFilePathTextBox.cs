/*
 * Path box for choosing a file to save. Browsing opens a save dialog, and the text must be
 * non-blank, contain no invalid path characters and match the filter, while an existing file still
 * passes.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using PelsaVel.Framework.UI.WPF.Properties;

namespace PelsaVel.Framework.UI.WPF.Controls
{
    public class SaveFilePathTextBox : PathTextBox<SaveFileDialog>
    {
        public SaveFilePathTextBox() : base(new ValidationRule[] { new EmptyPathRule(), new InvalidCharRule(), new FileExtensionRule(), new OverwriteFileRule() }) { }
        static SaveFilePathTextBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(SaveFilePathTextBox), new FrameworkPropertyMetadata(typeof(SaveFilePathTextBox)));
        }
    }
}
