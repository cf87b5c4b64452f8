/*
 * Maps a Boolean to Visible or Collapsed for bindings, and maps Visibility back to a Boolean, with
 * an optional string parameter that inverts both directions.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Zalvero.Mvvm.Calendar.ClientII.ValueConverters
{
    [ValueConversion(typeof(Boolean),typeof(Visibility))]
    public class BoolToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Any value that is not a bool, including null, counts as false and so gives Collapsed
            // unless inverted.
            var result = false;
            if (value is bool)
            {
                result = (bool)value;
            }
            else if (value is bool?)
            {
                var tmp = (bool?)value;
                result = tmp.Value;
            }

            // The parameter must be a string that bool.Parse accepts; "True" flips the result, so
            // true becomes Collapsed.
            if (parameter != null && bool.Parse((string)parameter))
            {
                result = !result;
            }

            return result ? Visibility.Visible : Visibility.Collapsed;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Hidden and Collapsed both map back to false; only Visible gives true before
            // inversion.
            var result = value is Visibility && ((Visibility)value) == Visibility.Visible;

            if (parameter != null && bool.Parse(parameter.ToString()))
            {
                result = !result;
            }

            return result;
        }        
    }
}
