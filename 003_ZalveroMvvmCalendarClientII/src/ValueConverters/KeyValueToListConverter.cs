/*
 * Flattens a string dictionary into a list of its values for display; the keys are dropped.
 */
using System;
using System.Collections.Generic;
using System.Windows.Data;
using System.Windows.Documents;

namespace Zalvero.Mvvm.Calendar.ClientII.ValueConverters
{
    [ValueConversion(typeof(Dictionary<String, String>), typeof(List<String>))]
    public class KeyValueToListConverter: IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            List<String> valueList = new List<String>();

            // Null input returns null, while an empty dictionary returns an empty list.
            if (value != null)
            {
                // Any non-null value must be a Dictionary<String, String> or the cast throws.
                if (((Dictionary<String, String>)value).Count > 0)
                {
                    // Values appear in the dictionary's enumeration order, and duplicate values
                    // are kept.
                    foreach(KeyValuePair<String, String> pair in (Dictionary<String, String>)value)
                    {
                        valueList.Add(pair.Value);
                    }
                }
                return valueList;
            }
            else
            {
                return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
