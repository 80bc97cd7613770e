/*
 * WPF value converter that turns a bool into a brush: red for true and the system control text
 * brush for false. Any non-bool value throws NotSupportedException, and converting back is not
 * supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace Hole.Color.Inv.Converters 
{
    public class MultipleToleranceColorConverter : IValueConverter
    {
        /// <summary>
        /// Static, so every converter instance hands out the same brush objects.
        /// </summary>
        private static readonly Brush _alertColor = new SolidColorBrush(Colors.Red);
        private static readonly Brush _standardBrush = System.Windows.SystemColors.ControlTextBrush;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is bool)
            {
                return (bool)value ? _alertColor : _standardBrush;
            }

            throw new NotSupportedException();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
