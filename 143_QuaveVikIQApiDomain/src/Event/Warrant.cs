using System;
using System.Collections.Generic;
using System.Linq;
using QuaveVik.IQ.Api.Domain.Common;
using QuaveVik.IQ.Api.Domain.Enums;
using QuaveVik.IQ.Api.Domain.SubEvent;

namespace QuaveVik.IQ.Api.Domain.Event
{
    public class Warrant : EventBaseAttachments
    {
        //  Properties
        //
        // Summary:
        //     People involved in this event.
        //
        // Remarks:
        //     OPTIONAL PRINTFORM PROPERTY
        public ICollection<Person> InvolvedPeople { get; set; }
        //
        // Summary:
        //     Vehicles involved in this event.
        //
        // Remarks:
        //     OPTIONAL PRINTFORM PROPERTY
        public ICollection<Vehicle> InvolvedVehicles { get; set; }
        //
        // Summary:
        //     The stories for this event.
        //
        // Remarks:
        //     OPTIONAL PRINTFORM PROPERTY
        public ICollection<Narrative> Narratives { get; set; }
        //
        // Summary:
        //     The status information related to this warrant.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY PRINTFORM PROPERTY
        public ICollection<Disposition> Dispositions { get; set; }
        //
        // Summary:
        //     The service attempts information related to the warrant.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY PRINTFORM PROPERTY
        public ICollection<ServiceAttempt> ServiceAttempts { get; set; }
        //
        // Summary:
        //     The offense information related to this warrant.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY PRINTFORM PROPERTY
        public ICollection<WarrantCharge> WarrantCharges { get; set; }
        //
        // Summary:
        //     Indicates if the warrant is active.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY PRINTFORM PROPERTY
        public bool? Active { get; set; }
        //
        // Summary:
        //     Indicates if the warrant is served
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY PRINTFORM PROPERTY
        public bool? Served { get; set; }
        //
        // Summary:
        //     An ID for the jurisdictional agency
        //
        // Remarks:
        //     OPTIONAL JMS
        public string AgencyJurisdictionID { get; set; }
        //
        // Summary:
        //     The jurisdictional agency name
        //
        // Remarks:
        //     OPTIONAL JMS
        public string AgencyJurisdictionName { get; set; }
        //
        // Summary:
        //     Committed before / after arrest
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY PRINTFORM PROPERTY
        public string ArrestFlag { get; set; }
        //
        // Summary:
        //     Another incident number the warrant is associated to
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY PRINTFORM PROPERTY
        public string AssociatedCaseNumber { get; set; }
        //
        // Summary:
        //     Associated number
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY PRINTFORM PROPERTY
        public string AssociatedNumber1 { get; set; }
        //
        // Summary:
        //     Associated number value type
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY PRINTFORM PROPERTY
        public string AssociatedNumberType1 { get; set; }
        //
        // Summary:
        //     Beat of subject
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY PRINTFORM PROPERTY
        public string BeatCode { get; set; }
        //
        // Summary:
        //     BeatText transmitted from the CAD source product. CCG populates this value with
        //     the description of the beat if no other mechanism is available
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY PRINTFORM PROPERTY
        public string BeatText { get; set; }
        //
        // Summary:
        //     Bond amount
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY PRINTFORM PROPERTY
        public long? BondAmount { get; set; }
        //
        // Summary:
        //     City warrant type code
        //
        // Remarks:
        //     OPTIONAL JMS
        public string CityWarrantCode { get; set; }
        //
        // Summary:
        //     City warrant type description
        //
        // Remarks:
        //     OPTIONAL JMS
        public string CityWarrantDescription { get; set; }
        //
        // Summary:
        //     Comments regarding the warrant
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY PRINTFORM PROPERTY
        public string Comments { get; set; }
        //
        // Summary:
        //     Date the warrant will expire.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY PRINTFORM PROPERTY
        public DateTimeOffset? DateExpiration { get; set; }
        //
        // Summary:
        //     Date the warrant was originally issued.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY PRINTFORM PROPERTY
        public DateTimeOffset? DateIssued { get; set; }
        //
        // Summary:
        //     Date the warrant was received at first service point
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY PRINTFORM PROPERTY
        public DateTimeOffset? DateReceived { get; set; }
        //
        // Summary:
        //     Date the warrant was returned from service point back to issuing court
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY PRINTFORM PROPERTY
        public DateTimeOffset? DateReturned { get; set; }
        //
        // Summary:
        //     Date the warrant was served
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY PRINTFORM PROPERTY
        public DateTimeOffset? DateServed { get; set; }
        //
        // Summary:
        //     Disposition status code
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY PRINTFORM PROPERTY
        public string DispositionStatusCode { get; set; }
        //
        // Summary:
        //     Disposition status description
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY PRINTFORM PROPERTY
        public string DispositionStatusText1 { get; set; }
        //
        // Summary:
        //     District justice code
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY PRINTFORM PROPERTY
        public string DistrictJusticeNumber { get; set; }
        //
        // Summary:
        //     Entry level qualifier
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY PRINTFORM PROPERTY
        public string EntryLevel { get; set; }
        //
        // Summary:
        //     Extradition allowed flag
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY PRINTFORM PROPERTY
        public string Extradition { get; set; }
        //
        // Summary:
        //     Extradition status
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY PRINTFORM PROPERTY
        public string ExtraditionStatus { get; set; }
        //
        // Summary:
        //     Warrant file control number
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY PRINTFORM PROPERTY
        public string FileControlNumber { get; set; }
        //
        // Summary:
        //     Fine amount
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY PRINTFORM PROPERTY
        public string FineAmount { get; set; }
        //
        // Summary:
        //     Warrant received code
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY PRINTFORM PROPERTY
        public string HowReceivedCode { get; set; }
        //
        // Summary:
        //     Warrant received description
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY PRINTFORM PROPERTY
        public string HowReceivedText { get; set; }
        //
        // Summary:
        //     How the warrant was served code
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY PRINTFORM PROPERTY
        public string HowServedCode { get; set; }
        //
        // Summary:
        //     How the warrant was served description
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY PRINTFORM PROPERTY
        public string HowServedText { get; set; }
        //
        // Summary:
        //     Issued by
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY PRINTFORM PROPERTY
        public string IssuedBy { get; set; }
        //
        // Summary:
        //     The LDAP login credentials - ‘user-name@domain’ - of the file officer
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY PRINTFORM PROPERTY
        public string OfficerIdentification { get; set; }
        //
        // Summary:
        //     The full name of the file officer
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY PRINTFORM PROPERTY
        public string OfficerName { get; set; }
        //
        // Summary:
        //     Total bail amount
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY PRINTFORM PROPERTY
        public long? TotalBailAmount { get; set; }
        //
        // Summary:
        //     Warrant Number
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY PRINTFORM PROPERTY
        public string WarrantNumber { get; set; }
        //
        // Summary:
        //     Type of warrant code
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY PRINTFORM PROPERTY
        public string WarrantTypeCode { get; set; }
        //
        // Summary:
        //     Type of warrant description
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY PRINTFORM PROPERTY
        public string WarrantTypeText { get; set; }
    }
}
