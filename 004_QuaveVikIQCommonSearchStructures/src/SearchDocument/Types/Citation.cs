/*
 * Defines the citation record that Newtonsoft.Json writes to and reads from search documents. It
 * extends DocumentBase with seven guarded child collections and many flat flags, dates, counts and
 * text fields. Each collection pairs a JsonProperty key with a ShouldSerialize method, which
 * Json.NET calls by name before writing and which returns false for null or empty, so that key is
 * omitted. The location, people and narrative lists use the same keys as Arrest, while vehicles
 * sit under a defects-specific key and type. No field is computed from another, so counts, dates
 * and speeds are each set independently.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Associations;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types
{
    /// <summary>
    /// The attributes fix the keys. A C# rename leaves the stored name alone, but changing an
    /// attribute string means documents written under the old key no longer fill that property on
    /// read.
    /// </summary>
    public class Citation : DocumentBase
    {
        [Newtonsoft.Json.JsonProperty("_ninvolvedlocations")]
        public ICollection<InvolvedLocation> InvolvedLocations { get; set; }
        public bool ShouldSerializeInvolvedLocations()
        {
            return InvolvedLocations?.Any() == true;
        }

        [Newtonsoft.Json.JsonProperty("_ninvolvedpeople")]
        public ICollection<InvolvedPerson> InvolvedPeople { get; set; }
        public bool ShouldSerializeInvolvedPeople()
        {
            return InvolvedPeople?.Any() == true;
        }

        [Newtonsoft.Json.JsonProperty("_ninvolvedvehicleswithdefects")]
        public ICollection<InvolvedVehiclesWithDefects> InvolvedVehiclesWithDefects { get; set; }
        /// <summary>
        /// Json.NET finds this method only if its name matches the property name exactly. Here both
        /// use InvolvedVehiclesWithDefects, the same spelling as the element type.
        /// </summary>
        public bool ShouldSerializeInvolvedVehiclesWithDefects()
        {
            // null?.Any() gives null, and null == true is false, so null and empty both skip the
            // key. One element is enough for the key to be written.
            return InvolvedVehiclesWithDefects?.Any() == true;
        }

        /// <summary>
        /// CitationCharges, CitationFees and CitationPayments are separate lists. Nothing here
        /// checks that payments match fees or that their totals agree.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("_ncitationcharges")]
        public ICollection<CitationCharge> CitationCharges { get; set; }
        public bool ShouldSerializeCitationCharges()
        {
            return CitationCharges?.Any() == true;
        }

        [Newtonsoft.Json.JsonProperty("_ncitationfees")]
        public ICollection<CitationFee> CitationFees { get; set; }
        public bool ShouldSerializeCitationFees()
        {
            return CitationFees?.Any() == true;
        }

        [Newtonsoft.Json.JsonProperty("_ncitationpayments")]
        public ICollection<CitationPayment> CitationPayments { get; set; }
        public bool ShouldSerializeCitationPayments()
        {
            return CitationPayments?.Any() == true;
        }

        [Newtonsoft.Json.JsonProperty("_nnarratives")]
        public ICollection<Narrative> Narratives { get; set; }
        public bool ShouldSerializeNarratives()
        {
            return Narratives?.Any() == true;
        }

        /// <summary>
        /// These bool? flags have three states: true, false and null. An unset flag is therefore
        /// not the same as false when read back.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("accident")]
        public bool? Accident { get; set; }

        [Newtonsoft.Json.JsonProperty("accidentreportnumber")]
        public string AccidentReportNumber { get; set; }

        [Newtonsoft.Json.JsonProperty("alcoholuseflag")]
        public bool? AlcoholUseFlag { get; set; }

        /// <summary>
        /// No date field is checked against another, so a court date before the offense date is
        /// accepted as is.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("arrestdate")]
        public DateTimeOffset? ArrestDate { get; set; }

        [Newtonsoft.Json.JsonProperty("callclass")]
        public string CallClass { get; set; }

        [Newtonsoft.Json.JsonProperty("casedisposition")]
        public string CaseDisposition { get; set; }

        [Newtonsoft.Json.JsonProperty("casenumber")]
        public string CaseNumber { get; set; }

        [Newtonsoft.Json.JsonProperty("chemicalanalyst")]
        public string ChemicalAnalyst { get; set; }

        [Newtonsoft.Json.JsonProperty("citationnumber")]
        public string CitationNumber { get; set; }

        [Newtonsoft.Json.JsonProperty("citationtypecode")]
        public string CitationTypeCode { get; set; }

        [Newtonsoft.Json.JsonProperty("citationtypetext")]
        public string CitationTypeText { get; set; }

        [Newtonsoft.Json.JsonProperty("comments")]
        public string Comments { get; set; }

        [Newtonsoft.Json.JsonProperty("commercialdriverslicense")]
        public string CommercialDriversLicense { get; set; }

        [Newtonsoft.Json.JsonProperty("commercialdriverslicenseclass")]
        public string CommercialDriversLicenseClass { get; set; }

        [Newtonsoft.Json.JsonProperty("courtdate")]
        public DateTimeOffset? CourtDate { get; set; }

        [Newtonsoft.Json.JsonProperty("criminalcharges")]
        public bool? CriminalCharges { get; set; }

        [Newtonsoft.Json.JsonProperty("datelastnotice")]
        public DateTimeOffset? DateLastNotice { get; set; }

        [Newtonsoft.Json.JsonProperty("dateserved")]
        public DateTimeOffset? DateServed { get; set; }

        /// <summary>
        /// Stored as text and not derived from OffenseDate, so the two can disagree if only one of
        /// them is updated.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("dayofweek")]
        public string DayOfWeek { get; set; }

        [Newtonsoft.Json.JsonProperty("direction")]
        public string Direction { get; set; }

        [Newtonsoft.Json.JsonProperty("distancefromintersection1")]
        public string DistanceFromIntersection1 { get; set; }

        [Newtonsoft.Json.JsonProperty("distancefromintersection2")]
        public string DistanceFromIntersection2 { get; set; }

        [Newtonsoft.Json.JsonProperty("docketnumber")]
        public string DocketNumber { get; set; }

        [Newtonsoft.Json.JsonProperty("classificationbysubjectdl")]
        public bool? ClassificationBySubjectDL { get; set; }

        [Newtonsoft.Json.JsonProperty("druguseflag")]
        public bool? DrugUseFlag { get; set; }

        [Newtonsoft.Json.JsonProperty("highwaypatrol")]
        public string HighwayPatrol { get; set; }

        [Newtonsoft.Json.JsonProperty("highwaytype")]
        public string HighwayType { get; set; }

        [Newtonsoft.Json.JsonProperty("vicinity")]
        public string Vicinity { get; set; }

        [Newtonsoft.Json.JsonProperty("lighting")]
        public string Lighting { get; set; }

        [Newtonsoft.Json.JsonProperty("notices")]
        public int? Notices { get; set; }

        /// <summary>
        /// A separate count that is not computed from CitationCharges, so a document with three
        /// charge entries can still carry any value or null here.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("numbercharges")]
        public int? NumberCharges { get; set; }

        [Newtonsoft.Json.JsonProperty("numberlanes")]
        public string NumberLanes { get; set; }

        [Newtonsoft.Json.JsonProperty("offensedate")]
        public DateTimeOffset? OffenseDate { get; set; }

        [Newtonsoft.Json.JsonProperty("officerid")]
        public string OfficerId { get; set; }

        [Newtonsoft.Json.JsonProperty("officername")]
        public string OfficerName { get; set; }

        [Newtonsoft.Json.JsonProperty("onhighway")]
        public string OnHighway { get; set; }

        [Newtonsoft.Json.JsonProperty("onhighway2")]
        public string OnHighway2 { get; set; }

        [Newtonsoft.Json.JsonProperty("otheragencytype")]
        public string OtherAgencyType { get; set; }

        [Newtonsoft.Json.JsonProperty("roadcondition")]
        public string RoadCondition { get; set; }

        [Newtonsoft.Json.JsonProperty("roadtype")]
        public string RoadType { get; set; }

        [Newtonsoft.Json.JsonProperty("seatbelt")]
        public bool? SeatBelt { get; set; }

        /// <summary>
        /// Speed, SpeedLimit and SpeedExcessAmount are strings, so no arithmetic links them. A
        /// speed of 70 with a limit of 55 does not set SpeedExcessAmount to 15 or Speeding to true.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("speed")]
        public string Speed { get; set; }

        [Newtonsoft.Json.JsonProperty("speedexcessamount")]
        public string SpeedExcessAmount { get; set; }

        [Newtonsoft.Json.JsonProperty("speedlimit")]
        public string SpeedLimit { get; set; }

        [Newtonsoft.Json.JsonProperty("speeding")]
        public bool? Speeding { get; set; }

        [Newtonsoft.Json.JsonProperty("testresults")]
        public string TestResults { get; set; }

        [Newtonsoft.Json.JsonProperty("tests")]
        public string Tests { get; set; }

        [Newtonsoft.Json.JsonProperty("traffic")]
        public string Traffic { get; set; }

        [Newtonsoft.Json.JsonProperty("universitycode")]
        public string UniversityCode { get; set; }

        [Newtonsoft.Json.JsonProperty("visibility")]
        public string Visibility { get; set; }

        [Newtonsoft.Json.JsonProperty("visibilitycode")]
        public string VisibilityCode { get; set; }

        [Newtonsoft.Json.JsonProperty("weathercode")]
        public string WeatherCode { get; set; }

        /// <summary>
        /// Nullable int, so an unset count stays null and is distinct from zero.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("witnesscount")]
        public int? WitnessCount { get; set; }
    }
}
