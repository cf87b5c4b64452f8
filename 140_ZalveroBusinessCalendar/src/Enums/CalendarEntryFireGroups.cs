/*
 * Lists the fire calendar entry groups as fixed integer codes; only JournalEntry and LogNotes
 * carry Description attributes with spaced display text.
 */
using System.ComponentModel;

namespace Zalvero.Business.Calendar.Enums
{
    public enum CalendarEntryFireGroups
    {
        None = 0,
        Calls = 1,
        Inspection = 2,
        Equipment = 3,
        Permit = 4,
        Reporting = 5,
        Vehicles = 6,
        Apparatus = 7,
        Hydrants = 8,
        [Description("Journal Entry")]
        JournalEntry = 9,
        [Description("Log Notes")]
        LogNotes = 10,
        Training = 11
    }
}
