/*
 * Turns several bound values into a Visibility. A subclass decides isTrue; the result is Visible
 * when that differs from Reverse, and otherwise Collapsed when Collapse is set or Hidden when it
 * is not. For example, isTrue true with Reverse true and Collapse false gives Hidden.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace PelsaVel.Framework.UI.WPF.Converters
{
    public abstract class MultiVisibilityConverter : VisibilityConverter, IMultiValueConverter
    {
        protected abstract bool isTrue(object[] values, object parameter = null);

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if(isTrue(values, parameter) != Reverse)
                return Visibility.Visible;

            if (Collapse)
                return Visibility.Collapsed;
            else
                return Visibility.Hidden;
        }

        public abstract object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture);
    }
}
