namespace PelsaVel.Thumbnails
{
    using System.Drawing;
    using System.Windows.Media.Imaging;
    using Microsoft.WindowsAPICodePack.Shell;

    /// <summary>
    /// Gets the thumbnail that the Windows shell shows for a file.
    /// </summary>
    public static class ThumbnailFactory
    {
        /// <summary>
        /// The file's thumbnail at 256 x 256.
        /// </summary>
        /// <param name="fileName">The full name of the file.</param>
        public static Bitmap GetThumbnailBitmap(string fileName)
        {
            using (ShellFile file = ShellFile.FromFilePath(fileName))
            {
                return file.Thumbnail.ExtraLargeBitmap;
            }
        }

        /// <summary>
        /// The file's thumbnail at the given size, as a WPF image.
        /// </summary>
        /// <param name="fileName">The full name of the file.</param>
        /// <param name="width">The width asked for.</param>
        /// <param name="height">The height asked for.</param>
        public static BitmapSource GetThumbnailImageSource(string fileName, int width, int height)
        {
            using (ShellFile file = ShellFile.FromFilePath(fileName))
            {
                file.Thumbnail.CurrentSize = new System.Windows.Size(width, height);
                return file.Thumbnail.BitmapSource;
            }
        }
    }
}
