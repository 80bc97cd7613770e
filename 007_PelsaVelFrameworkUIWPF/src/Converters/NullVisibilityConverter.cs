/*
 * isTrue reports true for any non-null value, and ConvertBack returns Binding.DoNothing, so a
 * binding that writes back leaves its source unchanged.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace PelsaVel.Framework.UI.WPF.Converters
{
    public class NullVisibilityConverter : SingleVisibilityConverter
    {
        protected override bool isTrue(object value, object parameter = null)
        {
            return value != null;
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
