/*
 * Shows a fraction as a whole-number percentage and reads it back. For example, 0.25 formats as
 * "25%" under en-US settings, and "25%" converts back to 0.25.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace ZALVERO.Core
{
    public class DoubleToPercentConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return string.Format("{0:P0}", RuntimeHelpers.GetObjectValue(value));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            object input;
            if (Conversions.ToString(value).IndexOf("%") == -1)
                input = null;
            else
            {
                // Text without a percent sign gives null; otherwise only the part before the first
                // "%" is parsed with the current culture and divided by 100.
                value = Conversions.ToString(value).Substring(0, Conversions.ToString(value).IndexOf("%"));
                input = Operators.DivideObject(System.Convert.ChangeType(RuntimeHelpers.GetObjectValue(value), typeof(double)), 100);
            }
            return input;
        }
    }
}
