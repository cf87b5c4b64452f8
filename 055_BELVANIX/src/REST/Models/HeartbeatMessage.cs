/*
 * Heartbeat payload with request token, response token and status strings, each left out of JSON
 * when null. Status is a plain string, not the HeartbeatStatus enum.
 */
using BELVANIX.Xml;
using Newtonsoft.Json;

namespace BELVANIX.REST.Models
{
    public class HeartbeatMessage : Message
    {
        [JsonProperty("requestToken", NullValueHandling = NullValueHandling.Ignore)]
        public string RequestToken { get; set; }

        [JsonProperty("responseToken", NullValueHandling = NullValueHandling.Ignore)]
        public string ResponseToken { get; set; }  

        [JsonProperty("status", NullValueHandling = NullValueHandling.Ignore)]
        public string Status { get; set; }        
    }
}
