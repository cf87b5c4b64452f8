/*
 * Enumerates the fire calendar entry sub-groups with explicit codes from 0 to 57 and no gaps. Most
 * members through PCR carry a Description attribute with plural or spaced display text, and that
 * text often differs from the member name. Changing a number changes which member any stored or
 * cast integer maps to.
 */
using System.ComponentModel;

namespace Zalvero.Business.Calendar.Enums
{
    public enum CalendarEntryFireSubGroups
    {
        None = 0,
        [Description("Fire Calls")]
        FireDispatchCall = 1,
        [Description("EMS Calls")]
        EMSDispatchCall = 2,
        [Description("Completed Inspections")]
        CompletedInspections = 3,
        [Description("Scheduled Inspections")]
        ScheduledInspections = 4,
        [Description("Complaints")]
        Complaint = 5,
        [Description("Violations")]
        Violation = 6,
        [Description("Violation Activity")]
        ViolationActivity = 7,
        [Description("Equipment Purchase")]
        EquipmentPurchase = 8,
        [Description("Equipment In Service")]
        EquipmentInService = 9,
        [Description("Equipment Out Of Service")]
        EquipmentOutOfService = 10,
        [Description("Equipment Inspection")]
        EquipmentInspections = 11,
        [Description("Equipment Test")]
        EquipmentTests = 12,
        [Description("Equipment Repair")]
        EquipmentRepair = 13,
        [Description("Permits Issued")]
        PermitIssued = 14,
        [Description("Permits Approved")]
        PermitApproved = 15,
        [Description("Permits Rejected")]
        PermitRejected = 16,
        [Description("Permits Revoked")]
        PermitRevoked = 17,
        [Description("Permit Activity")]
        PermitActivity = 18,
        [Description("Permits Expired")]
        PermitExpired = 19,
        [Description("Effective Permits")]
        PermitEffective = 20,
        /// <summary>
        /// The display text names NFIRS incidents, while the member is FireIncident.
        /// </summary>
        [Description("NFIRS Incidents")]
        FireIncident = 21,
        [Description("Vehicle Purchase")]
        VehiclePurchase = 22,
        [Description("Vehicle Maintenance")]
        VehicleMaintenance = 23,
        [Description("Vehicles")]
        Vehicles = 24,
        [Description("Apparatus Purchase")]
        ApparatusPurchase = 25,
        [Description("Apparatus Maintenance")]
        ApparatusMaintenance = 26,
        [Description("Apparatus")]
        Apparatus = 27,
        /// <summary>
        /// The member is HydrantInspection, but its display text is just "Hydrants".
        /// </summary>
        [Description("Hydrants")]
        HydrantInspection = 28,
        [Description("Journal Entry")]
        JournalEntry = 29,
        [Description("Log Notes")]
        FireLogNote = 30,
        [Description("Training")]
        Training = 31,
        /// <summary>
        /// Course has no Description attribute, unlike the members on either side of it.
        /// </summary>
        Course = 32,
        [Description("Attendance")]
        Attendance = 33,
        [Description("Assignments")]
        Assignment = 34,
        /// <summary>
        /// Shown as "Patient Care Reports", which PCRStatusType also uses.
        /// </summary>
        [Description("Patient Care Reports")]
        PCR = 35,
        /// <summary>
        /// These members, 36 through 57, are packed on one line and have no Description attributes.
        /// Their codes continue straight on from Assignment and PCR.
        /// </summary>
        MDREcord = 36, FireCallFollowUp = 37, Inspections = 38, TrackInspections = 39, Permit22 = 40, Corrections = 41, BuildingPlans = 42, ContractorPermit = 43, Court = 44, Events = 45, Conferences = 46, District = 47, TrainingDrill = 48, Classes = 49, ClassesDrills = 50, UnitMeetings = 51, UnitMeetingsDrills = 52, MaintenanceRepairs = 53, VehiclePurchases = 54, TrainingEvents = 55, Dispatch = 56, Test = 57
    }
}
