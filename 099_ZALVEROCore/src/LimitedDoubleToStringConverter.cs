/*
 * Displays a number with two decimals, for example 3.14159 as "3.14", and reads input back clamped
 * to the range 0 through 255.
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
    public class LimitedDoubleToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return string.Format("{0:f2}", RuntimeHelpers.GetObjectValue(value));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double val = Conversions.ToDouble(value);
            return Interaction.IIf(val < 0.0, 0.0, Interaction.IIf(val > 255.0, 255.0, System.Convert.ChangeType(RuntimeHelpers.GetObjectValue(value), typeof(double))));
        }
    }
}
