/*
 * Shows a number with no decimals and parses typed text back to a double, yielding null for text
 * that is not a number.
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
    public class DoubleToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The index written as 000 is argument 0, and f0 rounds away the fraction, so 3.6
            // shows as "4".
            return string.Format("{000:f0}", RuntimeHelpers.GetObjectValue(value));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Empty text becomes 0, so clearing the box yields 0.0 rather than null.
            if (Operators.ConditionalCompareObjectEqual(value, "", false))
                value = 0;
            object input;
            try
            {
                // The result is discarded: this call only checks that the value is numeric,
                // throwing InvalidCastException for text such as "abc", which the catch below
                // turns into null.
                Conversions.ToDouble(value);
                input = System.Convert.ChangeType(RuntimeHelpers.GetObjectValue(value), typeof(double));
                return input;
            }
            catch (InvalidCastException ex)
            {
                ProjectData.SetProjectError(ex);
                input = null;
                ProjectData.ClearProjectError();
                return input;
            }
            catch (Exception ex)
            {
                // Any other failure, including one from ChangeType, also yields null.
                ProjectData.SetProjectError(ex);
                input = null;
                ProjectData.ClearProjectError();
                return input;
            }
        }
    }
}
