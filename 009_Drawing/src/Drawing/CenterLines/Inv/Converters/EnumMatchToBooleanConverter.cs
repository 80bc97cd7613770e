using System;
using System.Windows.Data;
using System.Diagnostics.CodeAnalysis;

namespace Drawing.CenterLines.Inv.Converters
{
    /// <summary>
    /// Maps an enum value to a bool for radio-button style bindings, where the converter parameter
    /// names the enum member.
    /// </summary>
    public class EnumMatchToBooleanConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Returns false, not null, so that a bound bool target always receives a valid value.
            if (value == null || parameter == null)
                return false;

            string checkValue = value.ToString();
            string targetValue = parameter.ToString();
            // The comparison is by name and ignores case, so the parameter "Foo" matches the value
            // Foo.
            return checkValue.Equals(targetValue, StringComparison.InvariantCultureIgnoreCase);
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods",
            MessageId = "System.Enum.Parse(System.Type,System.String)")]
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Binding.DoNothing leaves the source unchanged (an enum source cannot take null).
            if (value == null || parameter == null)
                return Binding.DoNothing;

            bool useValue = (bool)value;
            string targetValue = parameter.ToString();
            // Only a checked control writes its enum member back. An unchecked one returns
            // Binding.DoNothing, so clearing one option never overwrites the value set by another.
            if (useValue)
                return Enum.Parse(targetType, targetValue);

            return Binding.DoNothing;
        }

        #endregion
    }
}
