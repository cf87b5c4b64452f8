/*
 * Turns a List of CalendarEntryModel into an Appointments collection for the calendar control,
 * building one Appointment per entry from each wrapped field's DataValue. Conversion goes one way
 * only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using Zalvero.Mvvm.Calendar.ClientII.Controls.Model;
using Zalvero.Mvvm.Calendar.ClientII.UIModels;

namespace Zalvero.Mvvm.Calendar.ClientII.ValueConverters
{
    [ValueConversion(typeof(List<CalendarEntryModel>), typeof(IEnumerable<Appointment>))]
    class CalendarEntryModelToAppointmentConverter : IValueConverter
    {
        // takes the calendarEntryList (List<CalendarEntryModel>) obtained 
        // from backend (DAL) and convert to a list of calendar Appointment that the control 
        // uses
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            Appointments appointments = new Appointments();
            // A non-null value must be a List<CalendarEntryModel> or the cast throws; an empty
            // list returns null, the same as a null value, rather than an empty collection.
            if (value != null && ((List<CalendarEntryModel>)value).Count > 0)
            {
                foreach(CalendarEntryModel entry in (List<CalendarEntryModel>)value)
                {
                    // Field names differ in places: StartDate and EndDate feed StartTime and
                    // EndTime, and the display dates feed DisplayStartTime and DisplayEndTime.
                    Appointment appt = new Appointment
                    {
                        ItemID = entry.ItemID.DataValue,
                        Description = entry.Description.DataValue,
                        EntrySystem = entry.EntrySystem.DataValue,
                        EntryGroup = entry.EntryGroup.DataValue,
                        EntryType = entry.EntryType.DataValue,
                        EntrySubType = entry.EntrySubType.DataValue,
                        EntryStatus = entry.EntryStatus.DataValue,
                        EntryStatusDescription = entry.EntryStatusDescription.DataValue,
                        StartTime = entry.StartDate.DataValue,
                        EndTime = entry.EndDate.DataValue,
                        DisplayStartTime = entry.DisplayStartDate.DataValue,
                        DisplayEndTime = entry.DisplayEndDate.DataValue,
                        RangeDisplay = entry.RangeDisplay.DataValue,
                        DisplayTime = entry.DisplayTime.DataValue
                    };
                    // Appointments are added in the same order as the input list.
                    appointments.Add(appt);
                }

                return appointments;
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
