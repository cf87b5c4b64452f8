/*
 * Adds a list of transport legs to TransportBase under "_ntransportlegs".
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.CAD
{
    public class Transport : TransportBase
    {
        [JsonProperty("_ntransportlegs")]
        public ICollection<TransportLeg> CADTransportLegs { get; set; }

        /// <summary>
        /// Json.NET calls ShouldSerialize plus the property name before writing it. Returning false
        /// for a null or empty list drops the key entirely, instead of writing null or [].
        /// </summary>
        public bool ShouldSerializeCADTransportLegs()
        {
            return CADTransportLegs != null
                && CADTransportLegs.Any();
        }
    }
}
