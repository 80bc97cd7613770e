using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace AutoCAD.Extensions.UI
{
    /// <summary>
    /// Icons and bitmaps from resources as WPF images (internal, so add-ins that import another
    /// ToImageSource see only theirs).
    /// </summary>
    internal static class ImageSourceExtensions
    {
        public static ImageSource ToImageSource(this Icon icon) => icon.ToBitmap().ToImageSource();

        public static ImageSource ToImageSource(this Bitmap bitmap)
        {
            var stream = new MemoryStream();
            bitmap.Save(stream, ImageFormat.Png);
            stream.Position = 0;
            var image = new BitmapImage();
            image.BeginInit();
            image.StreamSource = stream;
            image.CacheOption = BitmapCacheOption.OnLoad;
            image.EndInit();
            image.Freeze();
            return image;
        }
    }
}
