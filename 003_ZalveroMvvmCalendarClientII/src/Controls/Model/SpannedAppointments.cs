/*
 * Named ObservableCollection of SpannedAppointment, the type of DayViewControl's
 * SpannedAppointments property.
 */
using System.Collections.ObjectModel;

namespace Zalvero.Mvvm.Calendar.ClientII.Controls.Model
{
    public class SpannedAppointments : ObservableCollection<SpannedAppointment>
    {
    }
}
