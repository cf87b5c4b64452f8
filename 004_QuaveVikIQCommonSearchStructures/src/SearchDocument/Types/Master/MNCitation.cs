/*
 * A citation summary for a master record, serialized with Json.NET. It carries a document
 * reference, issuing agency, offense date, citation number, involvement type, and UCR code with
 * its description. It has no nested collections and no computed members.
 */
using System;
using Newtonsoft.Json;
using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Complex;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Master
{
    public class MNCitation
    {
        [JsonProperty("_oreferencecitation")]
        public DocumentReference DocumentReference { get; set; }
        [JsonProperty("agencyname")]
        public string AgencyName { get; set; }
        [JsonProperty("offensedate")]
        public DateTimeOffset? OffenseDate { get; set; }
        [JsonProperty("citationnumber")]
        public string CitationNumber { get; set; }
        [JsonProperty("involvementtype")]
        public string InvolvementType { get; set; }
        [JsonProperty("ucrcode")]
        public string UCRCode { get; set; }
        [JsonProperty("ucrdescription")]
        public string UCRDescription { get; set; }
    }
}
