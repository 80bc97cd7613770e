/*
 * Converts a bool to Visibility and back, honouring Reverse; a null or non-bool input counts as
 * false.
 */
using System.Globalization;
using System.Windows;

namespace AutoCAD.Extensions.UI.Converters
{
    public class BooleanVisibilityConverter : SingleVisibilityConverter
    {
        protected override bool isTrue(object value, object parameter = null)
        {
            return (value as bool?).GetValueOrDefault();
        }

        public override object ConvertBack(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            // Hidden and Collapsed both read back as not visible. For example, Collapsed with
            // Reverse set returns true, and Visible with Reverse set returns false.
            return (((Visibility)value) == Visibility.Visible) ? !Reverse : Reverse;
        }
    }
}
