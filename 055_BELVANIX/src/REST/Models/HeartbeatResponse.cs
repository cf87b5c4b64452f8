/*
 * Reply to a heartbeat, holding a status string omitted from JSON when null.
 */
using Newtonsoft.Json;

namespace BELVANIX.REST.Models
{
    public class HeartbeatResponse : Message
    {
        [JsonProperty("status", NullValueHandling = NullValueHandling.Ignore)]
        public string Status { get; set; }
    }
}
