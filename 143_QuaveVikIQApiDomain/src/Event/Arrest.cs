/*
 * Holds the data of one arrest event as plain settable properties on top of what
 * EventBaseAttachments supplies. These cover involved locations, people, vehicles and property,
 * narratives, charges and dispositions, arrest, booking, court and release dates, and officer and
 * agency details. No member runs any logic, so callers fill and read the object directly.
 */
namespace QuaveVik.IQ.Api.Domain.Event
{
    using System;
    using System.Collections.Generic;

    using Common;
    using SubEvent;

    /// <summary>
    /// Master Event object for Event
    /// </summary>
    /// <remarks>
    /// Arrest
    /// Law Records Management System
    /// V. 7.3
    /// </remarks>
    public class Arrest : EventBaseAttachments
    {
        /// <summary>
        /// None of the collections has an initializer, so each stays null until it is assigned.
        /// Check for null before enumerating or adding to one.
        /// </summary>
        public ICollection<Location> InvolvedLocations { get; set; }

        public ICollection<Person> InvolvedPeople { get; set; }

        public ICollection<Vehicle> InvolvedVehicles { get; set; }

        public ICollection<Property> InvolvedProperty { get; set; }

        public ICollection<Narrative> Narratives { get; set; }
        public ICollection<Charge> Charges { get; set; }
        public ICollection<Disposition> Dispositions { get; set; }
        /// <summary>
        /// An unknown date is null rather than a default value, and each recorded moment keeps its
        /// offset.
        /// </summary>
        public DateTimeOffset? DateArrest { get; set; }
        public DateTimeOffset? DateBooked { get; set; }
        public DateTimeOffset? DateCourt { get; set; }
        public DateTimeOffset? DateReleased { get; set; }
        public DateTimeOffset? DateTimeAdmission { get; set; }
        /// <summary>
        /// Agency, officer and case values are unchecked strings. An officer's identification and
        /// name are separate fields that are set independently.
        /// </summary>
        public string AgencyJurisdictionID { get; set; }
        public string AgencyJurisdictionName { get; set; }
        public string ApprovingOfficerIdentification { get; set; }
        public string ApprovingOfficerName { get; set; }
        public string ArrestTransactionNumber { get; set; }
        public string ArrestingAgencyJurisdictionIdentification { get; set; }
        public string ArrestingAgencyJusrisdictionName { get; set; }
        public string ArrestTypeCode { get; set; }
        public string ArrestTypeText { get; set; }
        public string BondReleaseInformation { get; set; }
        public string BookingOfficerIdentification { get; set; }
        public string BookingOfficerName { get; set; }
        public string CaseNumber { get; set; }
        public string HoldingOfficerOrFacility { get; set; }
        public string LocationTract { get; set; }
        public string OfficerName { get; set; }
        public string OfficerName2 { get; set; }
        public string Reason { get; set; }
        public string ReleasedToAgency { get; set; }
        public string ReleasingOfficerIdentification { get; set; }
        public string ReleasingOfficerName { get; set; }
        public string ReportingOfficerIdentification { get; set; }
        public string ReportingOfficerName { get; set; }
    }
}
