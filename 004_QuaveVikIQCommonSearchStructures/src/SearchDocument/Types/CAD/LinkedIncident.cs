/*
 * Links to another incident through a DocumentReference stored under "_oreferencecadincident",
 * plus that incident's number as plain text.
 */
using Newtonsoft.Json;
using QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.Complex;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.CAD
{
    public class LinkedIncident
    {
        [JsonProperty("_oreferencecadincident")]
        public DocumentReference DocumentReference { get; set; }

        [JsonProperty("incidentnumber")]
        public string IncidentNumber { get; set; }
    }
}
