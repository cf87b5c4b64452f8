/*
 * Defines the kinds of sub-group filter for fire calendar entries. Each has an explicit integer
 * code, and every member except None has a Description attribute with readable text.
 */
using System.ComponentModel;

namespace Zalvero.Business.Calendar.Enums
{
    public enum CalendarEntryFireSubGroupFilters
    {
        None = 0,
        [Description("Call Reason")]
        CallReason = 1,
        [Description("Incident Type")]
        IncidentType = 2,
        [Description("Equipment Category")]
        EquipmentCategory = 3,
        [Description("Hydrant Service")]
        HydrantService = 4,
        [Description("Inspection Type")]
        InspectionType = 5,
        [Description("Complaint Type")]
        ComplaintType = 6,
        [Description("Violation Type")]
        ViolationType = 7,
        [Description("Journal Entry Type")]
        JournalEntryType = 8,
        [Description("Note Type")]
        NoteType = 9,
        [Description("Permit Type")]
        PermitType = 10,
        /// <summary>
        /// The Description reads "Training Type" but the member is CourseCategory, so code that
        /// works with descriptions sees different text from code that works with the name.
        /// </summary>
        [Description("Training Type")]
        CourseCategory = 11,
        [Description("Vehicle Type")]
        VehicleType = 12,
        [Description("Reported Complaint")]
        ReportedComplaint = 13
    }
}
