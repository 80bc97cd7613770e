using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace PelsaVel.Autodesk.Apps.Inventor.Utils
{
    /// <summary>
    /// Turns an Inventor picture (stdole.IPictureDisp, e.g. a browser icon) into a WPF image. Derives
    /// from AxHost only to reach the protected static GetPictureFromIPicture, like PictureConverter
    /// the other way round; it is never instantiated.
    /// </summary>
    public sealed class ZALTEROPictureDispConverter : AxHost
    {
        private ZALTEROPictureDispConverter()
            : base(String.Empty)
        {
        }

        /// <summary>
        /// With bIsTransparent the colour of the picture's lower left pixel becomes transparent.
        /// </summary>
        public static ImageSource ConvertIPictureDipsToImageSource(stdole.IPictureDisp cPicture, bool bIsTransparent)
        {
            using (Bitmap cBitmap = new Bitmap(GetPictureFromIPicture(cPicture)))
            using (MemoryStream cStream = new MemoryStream())
            {
                if (bIsTransparent)
                {
                    cBitmap.MakeTransparent();
                }
                cBitmap.Save(cStream, ImageFormat.Png);
                cStream.Position = 0;

                BitmapImage cImage = new BitmapImage();
                cImage.BeginInit();
                cImage.CacheOption = BitmapCacheOption.OnLoad;
                cImage.StreamSource = cStream;
                cImage.EndInit();
                cImage.Freeze();
                return cImage;
            }
        }
    }
}
