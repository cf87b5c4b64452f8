/*
 * Builds multi-line text from one CalendarEntryModel: description, display start and end, group
 * and subtype, then status when present. DisplayTime decides whether a time line follows each date
 * line.
 */
using System;
using System.Windows.Data;
using System.Windows;
using Zalvero.Mvvm.Calendar.ClientII.UIModels;

namespace Zalvero.Mvvm.Calendar.ClientII.ValueConverters
{
    [ValueConversion(typeof(CalendarEntryModel), typeof(String))]
    public class CalendarEntryModelToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
                // Null gives an empty string; any other value must be a CalendarEntryModel or the
                // casts throw.
                if (value != null)
                {
                    string appt = string.Empty;
                    // With DisplayTime true, StartTime and EndTime lines are added. They use
                    // ToShortDateString and ToShortTimeString, which follow the thread's current
                    // culture rather than the culture argument.
                    if (((CalendarEntryModel)value).DisplayTime.DataValue)
                    {
                        // The Type line shows EntrySubType, not EntryType.
                        appt = "Description: " + ((CalendarEntryModel)value).Description.DataValue +
                                                "\nStartDate: " + ((CalendarEntryModel)value).DisplayStartDate.DataValue.ToShortDateString() +
                                                "\nStartTime: " + ((CalendarEntryModel)value).DisplayStartDate.DataValue.ToShortTimeString() +
                                                "\nEndDate: " + ((CalendarEntryModel)value).DisplayEndDate.DataValue.ToShortDateString() +
                                                "\nEndTime: " + ((CalendarEntryModel)value).DisplayEndDate.DataValue.ToShortTimeString() +
                                                "\nGroup: " + ((CalendarEntryModel)value).EntryGroup.DataValue +
                                                "\nType: " + ((CalendarEntryModel)value).EntrySubType.DataValue;
                        // The Status line is added only for a non-null description; an empty
                        // string still adds a Status line with nothing after it.
                        if (((CalendarEntryModel)value).EntryStatusDescription.DataValue != null)
                        {
                            appt = appt + "\nStatus: " + ((CalendarEntryModel)value).EntryStatusDescription.DataValue;
                        }

                        return appt;
                    }
                    else
                    {
                        // Without times the text has five lines (Description, StartDate, EndDate,
                        // Group, Type), plus Status when present.
                        appt = "Description: " + ((CalendarEntryModel)value).Description.DataValue +
                                                "\nStartDate: " + ((CalendarEntryModel)value).DisplayStartDate.DataValue.ToShortDateString() +
                                                "\nEndDate: " + ((CalendarEntryModel)value).DisplayEndDate.DataValue.ToShortDateString() +
                                                "\nGroup: " + ((CalendarEntryModel)value).EntryGroup.DataValue +
                                                "\nType: " + ((CalendarEntryModel)value).EntrySubType.DataValue;
                        if (((CalendarEntryModel)value).EntryStatusDescription.DataValue != null)
                        {
                            appt = appt + "\nStatus: " + ((CalendarEntryModel)value).EntryStatusDescription.DataValue;
                        }

                        return appt;
                    }
                }
                else
                {
                    return string.Empty;
                }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }     
    }
}
