/*
 * Message with an error code and error text, each omitted from JSON when null; setters are
 * internal to this assembly.
 */
#region

using Newtonsoft.Json;
using System.Xml.Schema;
using System.Xml.Serialization;

#endregion

namespace BELVANIX.REST.Models {
    public class ErrorMessage : Message {
        #region Fields

        [JsonProperty("code", NullValueHandling = NullValueHandling.Ignore)]
        public string Code { get; internal set; }

        [JsonProperty("error", NullValueHandling = NullValueHandling.Ignore)]
        public string Error{ get; internal set; }

        #endregion Fields
    }
}
