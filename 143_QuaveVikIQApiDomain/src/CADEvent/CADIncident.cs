/*
 * Carries one CAD incident as a plain data object built on EventBase. It holds text fields for
 * status, classification, response settings, radio channels and who performed each call step, plus
 * two nullable times. It also has four nested objects for caller, location, schedule and
 * timestamps, and collections of linked records such as units, comments, people, vehicles,
 * property and weapons. No member has logic or an initializer, so every string, nested object and
 * collection starts out null. Code that reads an incident must test each one before use.
 */
using System;
using System.Collections.Generic;
using QuaveVik.IQ.Api.Domain.Common;

namespace QuaveVik.IQ.Api.Domain.CADEvent
{
    /// <summary>
    /// Represents a CAD incident.
    /// </summary>
    public class CADIncident : EventBase
    {
        public string IncidentNumber { get; set; }
        public string IncidentStatus { get; set; }
        /// <summary>
        /// Both times are nullable, so an incident with no recorded start or update holds null here
        /// rather than DateTimeOffset.MinValue. Each value keeps its own UTC offset.
        /// </summary>
        public DateTimeOffset? IncidentDateTime { get; set; }
        public DateTimeOffset? LastUpdatedDateTime { get; set; }
        public string IncidentProblem { get; set; }
        public string IncidentType { get; set; }
        public string AlarmLevel { get; set; }
        public string Priority { get; set; }
        public string Determinant { get; set; }
        public string ConfirmationNumber { get; set; }
        public string TakenBy { get; set; }
        /// <summary>
        /// This single text value is stored apart from the IncidentDisposition collection, and
        /// nothing in the class keeps the two in step.
        /// </summary>
        public string Disposition { get; set; }
        public string CancelReason { get; set; }
        public string Agency { get; set; }
        public string Jurisdiction { get; set; }
        public string Division { get; set; }
        public string SubDivision { get; set; }
        public string ResponseArea { get; set; }
        public string ResponsePlan { get; set; }
        public string CommandChannel { get; set; }
        public string PrimaryTACChannel { get; set; }
        public string AlternateTACChannel { get; set; }
        public string DelayReason { get; set; }
        public string CertificationLevel { get; set; }
        public string CurrentSector { get; set; }
        public string BaseResponseNumber { get; set; }
        public string CallCreatedFromMachineName { get; set; }
        public string CallerTypeName { get; set; }
        public string MethodOfCallReceivedName { get; set; }
        public string CallTakingPerformedBy { get; set; }
        public string CallDispositionPerformedBy { get; set; }
        public string StagedPerformedBy { get; set; }
        public string PatientContactPerformedBy { get; set; }
        public string DelayedAvailablePerformedBy { get; set; }
        public string CallClearedPerformedBy { get; set; }
        public string DispatchLevelName { get; set; }
        public string CallSource { get; set; }

        /// <summary>
        /// None of these four nested objects has a default instance, so a path such as
        /// GeographicLocation.RealGeographicPoint.Latitude needs a null check at each step.
        /// </summary>
        public CallerInfo CallerInfo { get; set; }
        public GeographicLocation GeographicLocation { get; set; }
        public IncidentScheduledInfo IncidentScheduledInfo { get; set; }
        public TimeStamp TimeStamps { get; set; }

        /// <summary>
        /// The collections are typed as ICollection, so a caller may assign any list or set. A null
        /// collection and an empty one are both possible and must be handled separately.
        /// </summary>
        public ICollection<IncidentCaseNumber> CaseNumbers { get; set; }
        public ICollection<IncidentUserDataField> IncidentUserData { get; set; }
        public ICollection<LinkedIncident> MultiAgencyLinkedIncidents { get; set; }
        public ICollection<AssignedUnit> AssignedUnit { get; set; }
        public ICollection<IncidentCustomTimeStamp> IncidentCustomTimeStamps { get; set; }
        public ICollection<IncidentComment> Comments { get; set; }
        public ICollection<ActivityLogItem> ActivityLogItems { get; set; }
        public ICollection<Disposition> IncidentDisposition { get; set; }
        public ICollection<InvolvedPerson> InvolvedPeople { get; set; }
        public ICollection<InvolvedVehicle> InvolvedVehicles { get; set; }
        public ICollection<InvolvedProperty> InvolvedProperty { get; set; }
        public ICollection<InvolvedWeapon> InvolvedWeapons { get; set; }
    }
}
