namespace FitSize.Table.Inv.Converters
{
    using System;
    using System.Globalization;
    using System.Windows.Data;

    /// <summary>
    /// Enum match to boolean converter.
    /// </summary>
    public class EnumMatchToBooleanConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// The convert.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">The target type.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Gives a radio button its checked state: true only when the bound enum's name matches
            // the parameter, ignoring case.
            if (value == null || parameter == null)
                return false;
            string checkvalue = value.ToString();
            string targetvalue = parameter.ToString();
            // Compares the names as text, so the parameter must be spelled as the enum member, for
            // example "LeftUp".
            return checkvalue.Equals(targetvalue, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// The convert back.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">The target type.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Returning Binding.DoNothing when unchecked, instead of a value, stops the deselected
            // radio button from overwriting the source.
            if (value == null || parameter == null)
                return Binding.DoNothing;

            bool useValue = (bool)value;
            string targetValue = parameter.ToString();

            if (useValue)
                return Enum.Parse(targetType, targetValue);
            return Binding.DoNothing;
        }

        #endregion
    }
}
