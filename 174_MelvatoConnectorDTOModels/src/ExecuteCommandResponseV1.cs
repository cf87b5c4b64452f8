/*
 * Reports the outcome of executing a command: a response type, an optional failure message, the
 * missing or invalid field entries, and the field responses sent back for reference. An arbitrary
 * Response object is never written directly; it is embedded as a JSON string through a private
 * getter, so Json.NET output holds the payload as text.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

using Melvato.Client.Lib.Attributes;
using Melvato.Connector.DTO.Models.Communication;

namespace Melvato.Connector.DTO.Models
{
    public class ExecuteCommandResponseV1 : SourcedPayload
    {
        [Required]
        public ExecuteCommandResponseTypeV1 ResponseType { get; set; }

        public string FailureMessage { get; set; }

        public IEnumerable<TransitionFieldV1> MissingTransitionFields { get; set; }

        public IEnumerable<TransitionFieldResponseV1> InvalidTransitionFieldResponses { get; set; }

        /// <summary>
        /// The original <see cref="TransitionFieldResponseV1">TransitionFieldResponses</see> provided in the tresponses to the <see cref="ExecuteCommandRequestV1">ExecuteCommandRequestV1</see>
        /// Provided here for reference, since Melvato does not otherwise store them.
        /// </summary>
        [Required]
        public IEnumerable<TransitionFieldResponseV1> OriginalTransitionFieldResponses { get; set; }

        /// <summary>
        /// JsonProperty makes Json.NET include this private getter under its own name; with no
        /// setter, reading JSON back does not fill Response.
        /// </summary>
        [JsonProperty]
        private string _serializedResponse
        {
            get
            {
                // With a null Response the getter returns null, so under default settings the key
                // is still written with a null value.
                if (Response == null)
                {
                    return null;
                }

                return JsonConvert.SerializeObject(Response);
            }
        }

        /// <summary>
        /// Excluded so the object appears only once, as the string produced above.
        /// </summary>
        [JsonIgnore]
        public object Response { get; set; }
    }
}
