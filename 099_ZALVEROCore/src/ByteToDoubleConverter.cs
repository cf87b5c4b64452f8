/*
 * Binds a byte to a double-valued target. Converting back clamps the double into the byte range:
 * 300 becomes 255, -5 becomes 0, and 12.6 rounds to 13.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace ZALVERO.Core
{
    public class ByteToDoubleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType,object parameter, System.Globalization.CultureInfo culture)
        {
            return System.Convert.ChangeType(value, typeof(double));
        }

        public object ConvertBack(object value, Type targetType, object parameter,System.Globalization.CultureInfo culture)
        {
            double b = Microsoft.VisualBasic.CompilerServices.Conversions.ToDouble(value);
            return b < 0d ? (byte)0 : b > 255d ? byte.MaxValue : (byte)System.Convert.ChangeType(b, typeof(byte));
        }
    }
}
