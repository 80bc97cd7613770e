/*
 * WPF Image whose Path names an image in the assembly of its runtime type; setting Path converts
 * the matching pack URI into an ImageSource for Source.
 */
using System.Windows.Media;

namespace AutoCAD.Extensions.UI.Utilities
{
    /// <summary>
    /// <c>System.Drawing.Image</c> is incompatible with WPF,
    /// please use this. ;)
    /// </summary>
    public class AutoCADExtensionsUiImage : System.Windows.Controls.Image
    {
        public AutoCADExtensionsUiImage()
        {

        }

        /// <summary>
        /// One converter per instance, reused on each change to Path.
        /// </summary>
        private readonly ImageSourceConverter imageSourceConverter = new ImageSourceConverter();

        private string path;
        public string Path
        {
            get => path;
            set
            {
                path = value;

                Source = (ImageSource)imageSourceConverter.ConvertFromString($"pack://application:,,,/{GetType().Assembly.GetName().Name};component/{path}");
            }
        }
    }
}
