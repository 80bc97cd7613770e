using System.Globalization;
using System.Windows.Data;

namespace Mesh2Sketch.Helper.Inv
{

    public class EnumMatchToBooleanConverter : IValueConverter
    {
        ///<summary> convert is for knowing if radiobutton is checked or not </summary>
        public object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            // A missing value or parameter reads as unchecked rather than throwing.
            if (value == null || parameter == null) return false;

            string checkValue = value.ToString();
            string targetValue = parameter.ToString();
            // Matching ignores case, so the parameter "count" checks the Count button.
            return checkValue.Equals(targetValue,
                     System.StringComparison.InvariantCultureIgnoreCase);
        }

        ///<summary> convert back is for knowing what option the user checked </summary>
        public object ConvertBack(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null || parameter == null) return Binding.DoNothing;

            bool useValue = (bool)value;
            string targetValue = parameter.ToString();
            // Only a checked button writes back; an unchecked one leaves the source unchanged, and
            // the parameter must name a member of the target enum or Parse throws.
            if (useValue)
                return System.Enum.Parse(targetType, targetValue);
            else
                return Binding.DoNothing;
        }
    }
}
