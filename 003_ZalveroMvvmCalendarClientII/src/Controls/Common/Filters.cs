/*
 * Extension methods that narrow appointment sequences to one day or a date range, each returning a
 * deferred Where query.
 */
namespace Zalvero.Mvvm.Calendar.ClientII.Controls.Common
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Zalvero.Mvvm.Calendar.ClientII.Controls.Model;

    public static class Filters
    {
        /// <summary>
        /// Compares short date strings in the current culture, so the time of day is ignored.
        /// </summary>
        public static IEnumerable<Appointment> ByDate(this IEnumerable<Appointment> appointments, DateTime date)
        {
            return appointments.Where(a => a.StartTime.ToShortDateString() == date.ToShortDateString());
        }

        public static IEnumerable<SpannedAppointment> BySpannedDate(this IEnumerable<SpannedAppointment> spannedAppointments, DateTime startDate, DateTime endDate)
        {
            // Within one day only items starting that day are kept; otherwise any overlap counts,
            // e.g. a Sunday–Tuesday item is kept for Monday–Wednesday.
            if (startDate.ToShortDateString() == endDate.ToShortDateString())
            {
                return spannedAppointments.Where(a => a.StartTime.ToShortDateString() == startDate.ToShortDateString());
            }
            else
            {
                return spannedAppointments.Where(a => (a.StartTime.Date <= endDate.Date) && (a.EndDate.Date >= startDate.Date));
            }
        }
    }
}
