/*
 * Formats a DateTime as weekday, month name, day and year separated by spaces; a null value gives
 * Binding.DoNothing so the target keeps its current value.
 */
using System;
using System.Windows.Data;

namespace Zalvero.Mvvm.Calendar.ClientII.ValueConverters
{
    [ValueConversion(typeof(DateTime), typeof(String))]
    public class DateTimeToMonthYearConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return Binding.DoNothing;

            // The weekday is the DayOfWeek enum name and is not localized, while the month name
            // comes from the binding culture; the day has no leading zero.
            return ((DateTime)value).DayOfWeek.ToString() + " " + culture.DateTimeFormat.GetMonthName(((DateTime)value).Month) + " " + ((DateTime)value).Day.ToString() + " " + ((DateTime)value).Year.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
