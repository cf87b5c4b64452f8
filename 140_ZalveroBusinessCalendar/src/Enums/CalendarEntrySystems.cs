/*
 * Identifies whether a calendar entry belongs to fire, police or EMS.
 */
namespace Zalvero.Business.Calendar.Enums
{
    public enum CalendarEntrySystems
    {
        None = 0,
        Fire = 1,
        Police = 2,
        Ems = 3
    }
}
