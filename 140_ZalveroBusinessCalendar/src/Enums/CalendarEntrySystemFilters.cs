/*
 * Names the system-level filter kinds, District through Unit, with fixed integer codes.
 */
namespace Zalvero.Business.Calendar.Enums
{
    public enum CalendarEntrySystemFilters
    {
        None = 0,
        District = 1,
        Jurisdiction = 2,
        Personnel = 3,
        Station = 4,
        Unit = 5
    }
}
