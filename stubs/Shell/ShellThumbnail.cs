// Stand-in for Microsoft.WindowsAPICodePack.Shell.ShellThumbnail (Windows API Code Pack), which
// asks the Windows shell for a file's thumbnail. Like the shell: a picture file shows its picture,
// fitted into the size asked; any other file shows the icon of its type.
namespace Microsoft.WindowsAPICodePack.Shell
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Media.Imaging;

    /// <summary>
    /// The thumbnail of a shell item.
    /// </summary>
    public class ShellThumbnail
    {
        private readonly string _path;
        private int _width = 32;
        private int _height = 32;

        internal ShellThumbnail(string path)
        {
            _path = path;
        }

        /// <summary>
        /// The size asked for by Bitmap and BitmapSource.
        /// </summary>
        public System.Windows.Size CurrentSize
        {
            set
            {
                _width = (int)value.Width;
                _height = (int)value.Height;
            }
        }

        /// <summary>
        /// The thumbnail at 256 x 256.
        /// </summary>
        public Bitmap ExtraLargeBitmap => GetBitmap(256, 256);

        /// <summary>
        /// The thumbnail at CurrentSize, as a WPF image.
        /// </summary>
        public BitmapSource BitmapSource
        {
            get
            {
                using (MemoryStream stream = new MemoryStream())
                using (Bitmap bitmap = GetBitmap(_width, _height))
                {
                    bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                    stream.Position = 0;
                    return BitmapFrame.Create(stream, BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
                }
            }
        }

        private Bitmap GetBitmap(int width, int height)
        {
            Image source;
            try
            {
                source = Image.FromStream(new MemoryStream(File.ReadAllBytes(_path)));
            }
            catch (ArgumentException)
            {
                using (Icon icon = Icon.ExtractAssociatedIcon(_path))
                    source = icon.ToBitmap();
            }
            using (source)
            {
                double scale = Math.Min((double)width / source.Width, (double)height / source.Height);
                Bitmap bitmap = new Bitmap(Math.Max(1, (int)(source.Width * scale)), Math.Max(1, (int)(source.Height * scale)));
                using (Graphics g = Graphics.FromImage(bitmap))
                    g.DrawImage(source, 0, 0, bitmap.Width, bitmap.Height);
                return bitmap;
            }
        }
    }
}
