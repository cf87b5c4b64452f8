/*
 * Named ObservableCollection of Appointment, the type of DayViewControl's Appointments property.
 */
using System.Collections.ObjectModel;

namespace Zalvero.Mvvm.Calendar.ClientII.Controls.Model
{
    public class Appointments : ObservableCollection<Appointment>
    {
    }
}
