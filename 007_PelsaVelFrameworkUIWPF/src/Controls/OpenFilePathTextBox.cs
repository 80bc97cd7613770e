/*
 * Path box for choosing an existing file. Browsing opens an open dialog, and the text must name an
 * existing file and then match the filter unless AllowInvalidExtension is set.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using PelsaVel.Framework.UI.WPF.Properties;

namespace PelsaVel.Framework.UI.WPF.Controls
{
    public class OpenFilePathTextBox : PathTextBox<OpenFileDialog>
    {
        public OpenFilePathTextBox() : base(new FilepathValidationRule[] { new FileExistsRule(), new FileExtensionRule() }) { }
        static OpenFilePathTextBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(OpenFilePathTextBox), new FrameworkPropertyMetadata(typeof(OpenFilePathTextBox)));
        }
    }
}
