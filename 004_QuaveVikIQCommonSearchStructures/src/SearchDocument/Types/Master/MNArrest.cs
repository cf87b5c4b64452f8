/*
 * An arrest summary for a master record, serialized with Json.NET. It holds a document reference,
 * agency, officer, court and type details, and a nested list of MNCharge entries. The charges list
 * is written only when it has entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Complex;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Master
{
    public class MNArrest
    {
        [JsonProperty("_oreferencearrest")]
        public DocumentReference DocumentReference { get; set; }
        [JsonProperty("agencyname")]
        public string AgencyName { get; set; }
        [JsonProperty("arrestdate")]
        public DateTimeOffset? ArrestDate { get; set; }
        [JsonProperty("arresttypecode")]
        public string ArrestTypeCode { get; set; }
        [JsonProperty("arresttypetext")]
        public string ArrestTypeText { get; set; }
        [JsonProperty("arrestingofficer")]
        public string ArrestingOfficer { get; set; }
        [JsonProperty("courtdescription")]
        public string CourtDescription { get; set; }
        [JsonProperty("arrestnumber")]
        public string ArrestNumber { get; set; }
        [JsonProperty("_ocharges")]
        public ICollection<MNCharge> Charges { get; set; }
        /// <summary>
        /// Json.NET calls ShouldSerializeCharges by naming convention. A null or empty Charges
        /// collection makes it return false, so the "_ocharges" key is left out rather than written
        /// as null or [].
        /// </summary>
        public bool ShouldSerializeCharges() { return Charges?.Any() == true; }
    }
}
