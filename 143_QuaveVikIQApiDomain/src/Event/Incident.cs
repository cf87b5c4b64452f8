using System;
using System.Collections.Generic;
using QuaveVik.IQ.Api.Domain.Common;
using QuaveVik.IQ.Api.Domain.Enums;
using QuaveVik.IQ.Api.Domain.SubEvent;

namespace QuaveVik.IQ.Api.Domain.Event
{
    public class Incident : EventBaseAttachments
    {
        //  Properties
        //
        // Summary:
        //     The people involved in this incident.
        //
        // Remarks:
        //     OPTIONAL PRINTFORM PROPERTY
        public ICollection<Person> InvolvedPeople { get; set; }
        //
        // Summary:
        //     The vehicles involved in this incident.
        //
        // Remarks:
        //     OPTIONAL PRINTFORM PROPERTY
        public ICollection<Vehicle> InvolvedVehicles { get; set; }
        //
        // Summary:
        //     The properties involved in this incident.
        //
        // Remarks:
        //     OPTIONAL PRINTFORM PROPERTY
        public ICollection<Property> InvolvedProperty { get; set; }
        //
        // Summary:
        //     The locations involved in this incident.
        //
        // Remarks:
        //     OPTIONAL PRINTFORM PROPERTY
        public ICollection<Location> InvolvedLocations { get; set; }
        //
        // Summary:
        //     The offenses applicable to this incident.
        //
        // Remarks:
        //     OPTIONAL PRINTFORM PROPERTY
        public ICollection<Offense> Offenses { get; set; }
        //
        // Summary:
        //     The narratives contained within the printform.
        //
        // Remarks:
        //     OPTIONAL PRINTFORM PROPERTY
        public ICollection<Narrative> Narratives { get; set; }
        //
        // Summary:
        //     The disposition information related to this incident.
        //
        // Remarks:
        //     OPTIONAL RECORDS MANAGEMENT SYSTEM
        public ICollection<Disposition> Dispositions { get; set; }
        //
        // Summary:
        //     If alcohol was involved in this incident.
        //
        // Remarks:
        //     OPTIONAL RECORDS MANAGEMENT SYSTEM
        public bool? AlcoholUseFlag { get; set; }
        //
        // Summary:
        //     The agency that jurisdiction over the city or area in which the occurrence has
        //     taken place
        //
        // Remarks:
        //     OPTIONAL RECORDS MANAGEMENT SYSTEM
        public string AgencyJurisdictionID { get; set; }
        //
        // Summary:
        //     The name of the agency that has jurisdiction over the city or area in which the
        //     occurrence has taken place
        //
        // Remarks:
        //     OPTIONAL RECORDS MANAGEMENT SYSTEM
        public string AgencyJurisdictionName { get; set; }
        //
        // Summary:
        //     The LDAP login credentials - ‘user-name@domain’ - of the operator who approved
        //     this incident wad created on the CAD.
        //
        // Remarks:
        //     OPTIONAL RECORDS MANAGEMENT SYSTEM
        public string ApprovingOfficerIdentification { get; set; }
        //
        // Summary:
        //     The full name of the operator who approved the incident was created on the CAD.
        //
        // Remarks:
        //     OPTIONAL RECORDS MANAGEMENT SYSTEM
        public string ApprovingOfficerName { get; set; }
        //
        // Summary:
        //     The Computer Aided Dispatch CFS number used to create this incident in the CAD
        //     module.
        //
        // Remarks:
        //     OPTIONAL RECORDS MANAGEMENT SYSTEM
        public string CallForServiceNumber { get; set; }
        //
        // Summary:
        //     The incident case number
        //
        // Remarks:
        //     OPTIONAL RECORDS MANAGEMENT SYSTEM
        public string CaseNumber { get; set; }
        //
        // Summary:
        //     Code to indicate the case status
        //
        // Remarks:
        //     OPTIONAL RECORDS MANAGEMENT SYSTEM
        public string CaseStatusCode1 { get; set; }
        //
        // Summary:
        //     Text value of the case status
        //
        // Remarks:
        //     OPTIONAL RECORDS MANAGEMENT SYSTEM
        public string CaseStatusText1 { get; set; }
        //
        // Summary:
        //     Indicates the clearance of the incident’s subjects.
        //
        // Remarks:
        //     OPTIONAL RECORDS MANAGEMENT SYSTEM
        public string ClearanceCode { get; set; }
        //
        // Summary:
        //     College or University Flag, by value determined if this record characterizes
        //     as a college or university incident.  When this flag has a 'Y' value, additional
        //     information within this section will be shown.
        //
        // Remarks:
        //     OPTIONAL RECORDS MANAGEMENT SYSTEM
        public bool? CollegeUniversityFlag { get; set; }
        //
        // Summary:
        //     Day of the week the incident’s start date occurred.
        //
        // Remarks:
        //     OPTIONAL RECORDS MANAGEMENT SYSTEM
        public string DayOfWeek { get; set; }
        //
        // Summary:
        //     The timestamp for the date the incident was cleared.
        //
        // Remarks:
        //     OPTIONAL RECORDS MANAGEMENT SYSTEM
        public DateTimeOffset? DateCleared { get; set; }
        //
        // Summary:
        //     The timestamp for the exceptional date the incident was cleared.
        //
        // Remarks:
        //     OPTIONAL RECORDS MANAGEMENT SYSTEM
        public DateTimeOffset? DateExceptionalClearance { get; set; }
        //
        // Summary:
        //     The timestamp for the incident’s end date occurrence.
        //
        // Remarks:
        //     OPTIONAL RECORDS MANAGEMENT SYSTEM
        public DateTimeOffset? DateIncidentEnd { get; set; }
        //
        // Summary:
        //     The timestamp for the incident’s start date occurrence.
        //
        // Remarks:
        //     OPTIONAL RECORDS MANAGEMENT SYSTEM
        public DateTimeOffset? DateIncidentStart { get; set; }
        //
        // Summary:
        //     The timestamp for the date the incident is now officially in the Records Management
        //     System.
        //
        // Remarks:
        //     OPTIONAL RECORDS MANAGEMENT SYSTEM
        public DateTimeOffset? DateReceived { get; set; }
        //
        // Summary:
        //     The timestamp for the date the incident was reported.
        //
        // Remarks:
        //     OPTIONAL RECORDS MANAGEMENT SYSTEM
        public DateTimeOffset? DateReported { get; set; }
        //
        // Summary:
        //     The timestamp for the date the incident status was set
        //
        // Remarks:
        //     OPTIONAL RECORDS MANAGEMENT SYSTEM
        public DateTimeOffset? DateStatus { get; set; }
        //
        // Summary:
        //     A value indicating if the incident involves a domestic dispute.
        //
        // Remarks:
        //     OPTIONAL RECORDS MANAGEMENT SYSTEM
        public bool? DomesticViolenceFlag { get; set; }
        //
        // Summary:
        //     A value indicating of drugs were used in this incident.
        //
        // Remarks:
        //     OPTIONAL RECORDS MANAGEMENT SYSTEM
        public bool? DrugUseFlag { get; set; }
        //
        // Summary:
        //     The code for the exceptional clearance of the incident.
        //
        // Remarks:
        //     OPTIONAL RECORDS MANAGEMENT SYSTEM
        public string ExceptionalClearanceCode { get; set; }
        //
        // Summary:
        //     The text description of the exceptional clearance.
        //
        // Remarks:
        //     OPTIONAL RECORDS MANAGEMENT SYSTEM
        public string ExceptionalClearanceText { get; set; }
        //
        // Summary:
        //     A value indicating if the incident was a family violence situation.
        //
        // Remarks:
        //     OPTIONAL RECORDS MANAGEMENT SYSTEM
        public bool? FamilyViolenceFlag { get; set; }
        //
        // Summary:
        //     A value indicating if the incident was gang related.
        //
        // Remarks:
        //     OPTIONAL RECORDS MANAGEMENT SYSTEM
        public bool? GangRelatedFlag { get; set; }
        //
        // Summary:
        //     A value indicating if the incident is hate based.
        //
        // Remarks:
        //     OPTIONAL RECORDS MANAGEMENT SYSTEM
        public bool? HateFactorFlag { get; set; }
        //
        // Summary:
        //     Incident number
        //
        // Remarks:
        //     OPTIONAL RECORDS MANAGEMENT SYSTEM
        public string IncidentNumber { get; set; }
        //
        // Summary:
        //     Details or results of an incident.
        //
        // Remarks:
        //     OPTIONAL RECORDS MANAGEMENT SYSTEM
        public string IncidentText { get; set; }
        //
        // Summary:
        //     The LDAP login credentials - ‘user-name@domain’ - of the terminal operator who
        //     was assigned to this event. Normally this is the same officer with in the RMS
        //     module
        //
        // Remarks:
        //     OPTIONAL RECORDS MANAGEMENT SYSTEM
        public string InvestigatingOfficerIdentification { get; set; }
        //
        // Summary:
        //     The full name of the operator who is assigned to this event. Normally this is
        //     the same officer with in the RMS module
        //
        // Remarks:
        //     OPTIONAL RECORDS MANAGEMENT SYSTEM
        public string InvestigatingOfficerName { get; set; }
        //
        // Summary:
        //     Text value of the method of operation
        //
        // Remarks:
        //     OPTIONAL RECORDS MANAGEMENT SYSTEM
        public string MethodOperation1Text { get; set; }
        //
        // Summary:
        //     The tract, or small section, under Reporting Area used to describe the location
        //     of an incident. 11 alphanumeric characters.
        //
        // Remarks:
        //     OPTIONAL RECORDS MANAGEMENT SYSTEM
        public string OffenseTractCode { get; set; }
        //
        // Summary:
        //     The description of the Offense Tract
        //
        // Remarks:
        //     OPTIONAL RECORDS MANAGEMENT SYSTEM
        public string OffenseTractText { get; set; }
        //
        // Summary:
        //     The LDAP login credentials - ‘user-name@domain’ - of the officer who was originally
        //     assigned to this event. This is normally the CAD unit
        //
        // Remarks:
        //     OPTIONAL RECORDS MANAGEMENT SYSTEM
        public string OfficerIdentification { get; set; }
        //
        // Summary:
        //     The full name of the officer who was originally assigned to this event. This
        //     is normally the CAD unit
        //
        // Remarks:
        //     OPTIONAL RECORDS MANAGEMENT SYSTEM
        public string OfficerName { get; set; }
        //
        // Summary:
        //     The area or type of premises where the offense took place.
        //
        // Remarks:
        //     OPTIONAL RECORDS MANAGEMENT SYSTEM
        public string PremiseTypeCode { get; set; }
        //
        // Summary:
        //     The text value of the premises type code, usually meant for display purposes.
        //
        // Remarks:
        //     OPTIONAL RECORDS MANAGEMENT SYSTEM
        public string PremiseTypeText { get; set; }
        //
        // Summary:
        //     Geographic Area Selection identifying the location where the incident or arrest
        //     occurred. The value is the code for the selection, not the narrative text.
        //
        // Remarks:
        //     OPTIONAL RECORDS MANAGEMENT SYSTEM
        public string ReportingArea { get; set; }
        //
        // Summary:
        //     The LDAP login credentials - ‘user-name@domain’ - of the officer who reported
        //     this event.
        //
        // Remarks:
        //     OPTIONAL RECORDS MANAGEMENT SYSTEM
        public string ReportingOfficerIdentification { get; set; }
        //
        // Summary:
        //     The name of the officer who reported this event.
        //
        // Remarks:
        //     OPTIONAL RECORDS MANAGEMENT SYSTEM
        public string ReportingOfficerName { get; set; }
        //
        // Summary:
        //     The LDAP login credentials - ‘user-name@domain’ - of the officer who reviewed
        //     this event.
        //
        // Remarks:
        //     OPTIONAL RECORDS MANAGEMENT SYSTEM
        public string ReviewingOfficerIdentification { get; set; }
        //
        // Summary:
        //     The name of the officer who reviewed this event.
        //
        // Remarks:
        //     OPTIONAL RECORDS MANAGEMENT SYSTEM
        public string ReviewingOfficerName { get; set; }
        //
        // Summary:
        //     Solvability factor for Major Crimes use
        //
        // Remarks:
        //     OPTIONAL RECORDS MANAGEMENT SYSTEM
        public string SolvabilityFactor { get; set; }
        //
        // Summary:
        //     the status text value
        //
        // Remarks:
        //     REFERENCED IN 6.5 RELEASE
        public string StatusText { get; set; }

    }
}
