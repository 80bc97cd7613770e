using System;
using System.Drawing;
using System.Windows.Forms;

namespace PelsaVel.Autodesk.Apps.Inventor
{
    /// <summary>
    /// Derives from AxHost only to reach the protected static GetIPictureDispFromPicture. It is
    /// never instantiated.
    /// </summary>
    public sealed class PictureConverter : AxHost
    {
        private PictureConverter()
            : base(String.Empty)
        {
        }

        public static stdole.IPictureDisp ToIPictureDisp(Icon icon)
        {
            if (icon == null)
            {
                throw new ArgumentNullException("icon");
            }

            // The icon is converted to a bitmap first, so the bitmap overload's conversion path
            // applies; the picture holds its own copy, so the bitmap is released.
            using (Bitmap bitmap = icon.ToBitmap())
            {
                return ToIPictureDisp(bitmap);
            }
        }

        /// <summary>
        /// Converts the specified bitmap into a stdole.IPictureDisp object.
        /// </summary>
        /// <param name="bitmap">The bitmap to convert.</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentNullException">bitmap</exception>
        public static stdole.IPictureDisp ToIPictureDisp(Bitmap bitmap)
        {
            if (bitmap == null)
            {
                throw new ArgumentNullException("bitmap");
            }

            // The as-cast yields null if the returned object is not an IPictureDisp.
            return (GetIPictureDispFromPicture(bitmap) as stdole.IPictureDisp);
        }
    }
}
