using System;
using System.Globalization;
using System.Windows;

namespace PelsaVel.Framework.UI.WPF.Converters
{
    public class IntegerVisibilityConverter : SingleVisibilityConverter
    {
        /// <summary>
        /// Only a boxed int counts, and only when above zero. Zero, negatives, null and other
        /// number types such as long or double give false.
        /// </summary>
        protected override bool isTrue(object value, object parameter = null)
        {
            if(value is int)
            {
                int i = (int)value;

                return i > 0;
            }

            return false;
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Visible gives 1 with Reverse off, Hidden or Collapsed give 1 with Reverse on; the
            // other state and any other value give 0.
            if (value is Visibility && (((Visibility)value) == Visibility.Visible) != Reverse)
                return 1;
            return 0;
        }
    }
}
