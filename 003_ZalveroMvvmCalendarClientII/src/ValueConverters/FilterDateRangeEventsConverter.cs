/*
 * Narrows a SpannedAppointment sequence to the items with RangeDisplay set, and returns null
 * instead of an empty result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using Zalvero.Mvvm.Calendar.ClientII.Controls.Model;

namespace Zalvero.Mvvm.Calendar.ClientII.ValueConverters
{
    [ValueConversion(typeof(IEnumerable<SpannedAppointment>), typeof(IEnumerable<SpannedAppointment>))]
    public class FilterDateRangeEventsConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                // Where is lazy: the returned object is the query itself, so it re-runs against
                // the source each time it is enumerated, and Count() enumerates it once here.
                IEnumerable<SpannedAppointment> result = ((IEnumerable<SpannedAppointment>)value).Where(apt => apt.RangeDisplay == true);
                // Both a null source and a source with no range-display items return null.
                if (result.Count() > 0)
                {
                    return result;
                }
                else
                {
                    return null;
                }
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
