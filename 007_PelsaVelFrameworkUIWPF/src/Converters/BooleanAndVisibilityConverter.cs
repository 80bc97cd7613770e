/*
 * Shows the target only when every bound value is the boolean true, with Reverse and Collapse
 * applied by the base class; null or non-boolean values count as false, an empty array counts as
 * true, and converting back yields null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace PelsaVel.Framework.UI.WPF.Converters
{
    public class BooleanAndVisibilityConverter : MultiVisibilityConverter
    {
        protected override bool isTrue(object[] values, object parameter = null)
        {
            return values.All((v) => (v as bool?).GetValueOrDefault());
        }

        public override object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
