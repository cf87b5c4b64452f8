/*
 * An incident summary for a master record, serialized with Json.NET. It combines a document
 * reference, agency, reporting officer and call type pairs, an involvement code and text, an
 * optional involved location and a list of charges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Complex;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Master
{
    public class MNIncident
    {
        [JsonProperty("_oreferenceincident")]
        public DocumentReference DocumentReference { get; set; }
        [JsonProperty("agencyname")]
        public string AgencyName { get; set; }
        [JsonProperty("involveddiscriminator")]
        public string InvolvedDiscriminator { get; set; }
        /// <summary>
        /// The location reuses MNAddress, so when it is present its JSON also carries the computed
        /// "exactmatchfulladdress" string built from its fields.
        /// </summary>
        [JsonProperty("_oinvolvedlocation")]
        public MNAddress InvolvedLocation { get; set; }
        [JsonProperty("reportingofficercode")]
        public string ReportingOfficerCode { get; set; }
        [JsonProperty("reportingofficertext")]
        public string ReportingOfficerText { get; set; }
        [JsonProperty("calltypecode")]
        public string CallTypeCode { get; set; }
        [JsonProperty("calltypetext")]
        public string CallTypeText { get; set; }
        [JsonProperty("incidentdate")]
        public DateTimeOffset? IncidentDate { get; set; }
        [JsonProperty("incidentnumber")]
        public string IncidentNumber { get; set; }
        [JsonProperty("incidentinvolvementcode")]
        public string IncidentInvolvementCode { get; set; }
        [JsonProperty("incidentinvolvementtext")]
        public string IncidentInvolvementText { get; set; }
        [JsonProperty("_ocharges")]
        public ICollection<MNCharge> Charges { get; set; }
        /// <summary>
        /// Json.NET uses this by naming convention. "_ocharges" is omitted when Charges is null or
        /// has no elements, matching the rule in MNArrest.
        /// </summary>
        public bool ShouldSerializeCharges() { return Charges?.Any() == true; }
        
    }
}
