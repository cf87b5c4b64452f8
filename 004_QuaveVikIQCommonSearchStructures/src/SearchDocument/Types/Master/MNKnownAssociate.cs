/*
 * A person linked to a master record, serialized with Json.NET. It adds a document reference, race
 * and sex code and text pairs, date of birth and a nested MNAddress to the members inherited from
 * ExactMatchPersonName.
 */
using System;
using Newtonsoft.Json;
using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Complex;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Master
{
    public class MNKnownAssociate : ExactMatchPersonName
    {
        [JsonProperty("_oreferencemastername")]
        public DocumentReference DocumentReference { get; set; }
        [JsonProperty("racecode")]
        public string RaceCode { get; set; }
        [JsonProperty("racetext")]
        public string RaceText { get; set; }
        [JsonProperty("sexcode")]
        public string SexCode { get; set; }
        [JsonProperty("sextext")]
        public string SexText { get; set; }
        [JsonProperty("dateofbirth")]
        public DateTimeOffset? DateOfBirth { get; set; }
        /// <summary>
        /// The nested MNAddress brings its own computed "exactmatchfulladdress" value into this
        /// associate's JSON.
        /// </summary>
        [JsonProperty("_oaddress")]
        public MNAddress Address { get; set; }
    }
}
