/*
 * Defines the incident record that Newtonsoft.Json writes into the search document. Each property
 * maps to a fixed lowercase key through JsonProperty, so renaming a C# property leaves its stored
 * key unchanged, while changing a key changes what gets stored. Seven child collections (people,
 * vehicles, property, locations, offenses, narratives and dispositions) sit under keys that begin
 * with "_n". Each collection has a paired ShouldSerialize method that Json.NET calls by naming
 * convention before writing it, so a null or empty collection writes no key at all. The remaining
 * fields are nullable flags and timestamps, code-and-text pairs, officer names and identifiers,
 * and case numbers.
 */
namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types
{
    using System;
    using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Associations;
    using System.Collections.Generic;
    using System.Linq;
    using Newtonsoft.Json;


    /// <summary>
    /// Extends DocumentBase, so the members it inherits are serialized in the same object as the
    /// keys declared here.
    /// </summary>
    public class Incident : QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.DocumentBase
    {
        /// <summary>
        /// Json.NET finds this method through the name ShouldSerialize plus the property name, so
        /// renaming InvolvedPeople without renaming it makes the method stop applying. The
        /// null-conditional yields null for a missing collection, and "== true" turns that into
        /// false: null gives false, zero items give false, and one or more items give true.
        /// </summary>
        public bool ShouldSerializeInvolvedPeople()
        {
            return this.InvolvedPeople?.Any() == true;
        }
        
        [JsonProperty(PropertyName="_ninvolvedpeople")]
        public System.Collections.Generic.ICollection<QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Associations.InvolvedPerson> InvolvedPeople { get; set; }

        /// <summary>
        /// Follows the same rule as for people: the vehicles key is written only when the
        /// collection has at least one item.
        /// </summary>
        public bool ShouldSerializeInvolvedVehicles()
        {
            return this.InvolvedVehicles?.Any() == true;
        }

        [JsonProperty(PropertyName="_ninvolvedvehicles")]
        public System.Collections.Generic.ICollection<QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Associations.InvolvedVehicle> InvolvedVehicles { get; set; }

        /// <summary>
        /// The method name must match the property name exactly for Json.NET to use it, here
        /// InvolvedProperty with no plural.
        /// </summary>
        public bool ShouldSerializeInvolvedProperty()
        {
            return this.InvolvedProperty?.Any() == true;
        }

        /// <summary>
        /// This key is singular, like the property, while the neighbouring people, vehicles and
        /// locations keys are plural.
        /// </summary>
        [JsonProperty(PropertyName="_ninvolvedproperty")]
        public System.Collections.Generic.ICollection<QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Associations.InvolvedProperty> InvolvedProperty { get; set; }

        public bool ShouldSerializeInvolvedLocations()
        {
            return this.InvolvedLocations?.Any() == true;
        }

        [JsonProperty(PropertyName="_ninvolvedlocations")]
        public System.Collections.Generic.ICollection<InvolvedLocation> InvolvedLocations { get; set; }
        
        /// <summary>
        /// Offenses and narratives are only written when non-empty, so a reader of the stored
        /// document must treat a missing key as an empty list.
        /// </summary>
        public bool ShouldSerializeOffenses()
        {
            return this.Offenses?.Any() == true;
        }
        
        /// <summary>
        /// Each element is an Offense, the class defined with the other types in this namespace.
        /// </summary>
        [JsonProperty(PropertyName="_noffenses")]
        public System.Collections.Generic.ICollection<Offense> Offenses { get; set; }

        public bool ShouldSerializeNarratives()
        {
            return this.Narratives?.Any() == true;
        }

        /// <summary>
        /// Each element is a Narrative, the class defined with the other types in this namespace.
        /// </summary>
        [JsonProperty(PropertyName="_nnarratives")]
        public System.Collections.Generic.ICollection<Narrative> Narratives { get; set; }

        public bool ShouldSerializeDispositions()
        {
            return this.Dispositions?.Any() == true;
        }

        /// <summary>
        /// The key is singular "_ndisposition" while the property is plural, so queries must use
        /// the singular form whatever the C# property is named.
        /// </summary>
        [JsonProperty(PropertyName="_ndisposition")]
        public System.Collections.Generic.ICollection<Disposition> Dispositions { get; set; }

        /// <summary>
        /// The flags are Nullable&lt;bool&gt;, so "not recorded" (null) stays distinct from an
        /// explicit false.
        /// </summary>
        [JsonProperty(PropertyName="alcoholuseflag")]
        public System.Nullable<bool> AlcoholUseFlag { get; set; }

        [JsonProperty(PropertyName="agencyjurisdictionid")]
        public string AgencyJurisdictionID { get; set; }

        [JsonProperty(PropertyName="agencyjurisdictionname")]
        public string AgencyJurisdictionName { get; set; }

        [JsonProperty(PropertyName="approvingofficeridentification")]
        public string ApprovingOfficerIdentification { get; set; }

        [JsonProperty(PropertyName="approvingofficername")]
        public string ApprovingOfficerName { get; set; }

        [JsonProperty(PropertyName="callforservicenumber")]
        public string CallForServiceNumber { get; set; }

        /// <summary>
        /// CaseNumber, IncidentNumber and CallForServiceNumber are independent strings, and nothing
        /// here links or checks them.
        /// </summary>
        [JsonProperty(PropertyName="casenumber")]
        public string CaseNumber { get; set; }

        /// <summary>
        /// This is a coded value stored beside its readable text. Both are set separately, and
        /// nothing in this class keeps the pair in step.
        /// </summary>
        [JsonProperty(PropertyName="casestatuscode1")]
        public string CaseStatusCode1 { get; set; }

        [JsonProperty(PropertyName="casestatustext1")]
        public string CaseStatusText1 { get; set; }

        [JsonProperty(PropertyName="clearancecode")]
        public string ClearanceCode { get; set; }

        [JsonProperty(PropertyName="collegeuniversityflag")]
        public System.Nullable<bool> CollegeUniversityFlag { get; set; }

        /// <summary>
        /// DayOfWeek is a free string that is not derived from DateIncidentStart, so setting one
        /// does not update the other.
        /// </summary>
        [JsonProperty(PropertyName="dayofweek")]
        public string DayOfWeek { get; set; }

        /// <summary>
        /// DateTimeOffset keeps the offset the value was created with, and null means the date was
        /// never set.
        /// </summary>
        [JsonProperty(PropertyName="datecleared")]
        public System.Nullable<System.DateTimeOffset> DateCleared { get; set; }

        [JsonProperty(PropertyName="dateexceptionalclearance")]
        public System.Nullable<System.DateTimeOffset> DateExceptionalClearance { get; set; }

        [JsonProperty(PropertyName="dateincidentend")]
        public System.Nullable<System.DateTimeOffset> DateIncidentEnd { get; set; }

        /// <summary>
        /// DateIncidentStart and DateIncidentEnd are separate values, and no code here requires the
        /// end to come after the start.
        /// </summary>
        [JsonProperty(PropertyName="dateincidentstart")]
        public System.Nullable<System.DateTimeOffset> DateIncidentStart { get; set; }

        [JsonProperty(PropertyName="datereceived")]
        public System.Nullable<System.DateTimeOffset> DateReceived { get; set; }

        [JsonProperty(PropertyName="datereported")]
        public System.Nullable<System.DateTimeOffset> DateReported { get; set; }

        [JsonProperty(PropertyName="datestatus")]
        public System.Nullable<System.DateTimeOffset> DateStatus { get; set; }

        [JsonProperty(PropertyName="domesticviolenceflag")]
        public System.Nullable<bool> DomesticViolenceFlag { get; set; }

        [JsonProperty(PropertyName="druguseflag")]
        public System.Nullable<bool> DrugUseFlag { get; set; }

        /// <summary>
        /// ExceptionalClearanceCode sits beside ClearanceCode and its own date, and each of them is
        /// set on its own.
        /// </summary>
        [JsonProperty(PropertyName="exceptionalclearancecode")]
        public string ExceptionalClearanceCode { get; set; }

        [JsonProperty(PropertyName="exceptionalclearancetext")]
        public string ExceptionalClearanceText { get; set; }

        [JsonProperty(PropertyName="familyviolenceflag")]
        public System.Nullable<bool> FamilyViolenceFlag { get; set; }

        [JsonProperty(PropertyName="gangrelatedflag")]
        public System.Nullable<bool> GangRelatedFlag { get; set; }

        [JsonProperty(PropertyName="hatefactorflag")]
        public System.Nullable<bool> HateFactorFlag { get; set; }

        [JsonProperty(PropertyName="incidentnumber")]
        public string IncidentNumber { get; set; }

        [JsonProperty(PropertyName="incidenttext")]
        public string IncidentText { get; set; }

        /// <summary>
        /// Officer roles (approving, investigating, reporting, reviewing, plus a generic officer)
        /// each carry an identification and a name as separate strings.
        /// </summary>
        [JsonProperty(PropertyName="investigatingofficeridentification")]
        public string InvestigatingOfficerIdentification { get; set; }

        [JsonProperty(PropertyName="investigatingofficername")]
        public string InvestigatingOfficerName { get; set; }

        [JsonProperty(PropertyName="methodoperation1text")]
        public string MethodOperation1Text { get; set; }

        [JsonProperty(PropertyName="offensetractcode")]
        public string OffenseTractCode { get; set; }

        [JsonProperty(PropertyName="offensetracttext")]
        public string OffenseTractText { get; set; }

        [JsonProperty(PropertyName="officeridentification")]
        public string OfficerIdentification { get; set; }

        [JsonProperty(PropertyName="officername")]
        public string OfficerName { get; set; }

        [JsonProperty(PropertyName="premisetypecode")]
        public string PremiseTypeCode { get; set; }

        [JsonProperty(PropertyName="premisetypetext")]
        public string premisetypetext { get; set; }

        /// <summary>
        /// Location declares the same "reportingarea" key, so both document kinds store a value
        /// under that name.
        /// </summary>
        [JsonProperty(PropertyName="reportingarea")]
        public string ReportingArea { get; set; }

        [JsonProperty(PropertyName="reportingofficeridentification")]
        public string ReportingOfficerIdentification { get; set; }

        [JsonProperty(PropertyName="reportingofficername")]
        public string ReportingOfficerName { get; set; }

        [JsonProperty(PropertyName="reviewingofficeridentification")]
        public string ReviewingOfficerIdentification { get; set; }

        [JsonProperty(PropertyName="reviewingofficername")]
        public string ReviewingOfficerName { get; set; }

        /// <summary>
        /// SolvabilityFactor is held as a string, so no numeric range is enforced at this level.
        /// </summary>
        [JsonProperty(PropertyName="solvabilityfactor")]
        public string SolvabilityFactor { get; set; }

        [JsonProperty(PropertyName="statustext")]
        public string StatusText { get; set; }
    }
}
