using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace PelsaVel.Framework.UI.WPF.Converters
{
    /// <summary>
    /// Maps a single value to Visibility through isTrue, applying Reverse and Collapse. Same class
    /// as 002's AutoCAD.Extensions.UI.Converters.SingleVisibilityConverter.
    /// </summary>
    public abstract class SingleVisibilityConverter : VisibilityConverter, IValueConverter
    {
        #region Methods

        protected abstract bool isTrue(object value, object parameter = null);

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unequal to Reverse means visible: true with Reverse off, or false with Reverse on.
            return (isTrue(value, parameter) != Reverse) ? Visibility.Visible : (Collapse ? Visibility.Collapsed : Visibility.Hidden);
        }

        public abstract object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);

        #endregion Methods

        protected SingleVisibilityConverter() : base() { }
    }
}
