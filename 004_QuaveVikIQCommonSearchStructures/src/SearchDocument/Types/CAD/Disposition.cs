/*
 * Records a disposition's name, who performed it and a nullable time it was set, each under a
 * lower-case JSON key.
 */
using System;
using Newtonsoft.Json;


namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.CAD
{
    public class Disposition 
    {
        [JsonProperty("dispositionname")]
        public string DispositionName { get; set; }


        [JsonProperty("performedby")]
        public string PerformedBy { get; set; }


        [JsonProperty("timeset")]
        public DateTimeOffset? TimeSet { get; set; }
    }
}
