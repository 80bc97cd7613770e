using Hole.Color.Inv.ViewModels;
using System.Globalization;

namespace Hole.Color.Inv.Extensions
{
    public static class TappedHoleStyleExtensions
    {
        /// <summary>
        /// The size with the decimal separator of the style's language, so that a saved "M2.5"
        /// matches Inventor's "M2,5" in German and "M2,5" matches "M2.5" in English.
        /// </summary>
        public static string NameDotChanged(this TappedHoleStyle style)
        {
            string separator = CultureInfo.GetCultureInfo(style.Culture).NumberFormat.NumberDecimalSeparator;
            return separator == "," ? style.Name.Replace('.', ',') : style.Name.Replace(',', '.');
        }
    }
}
