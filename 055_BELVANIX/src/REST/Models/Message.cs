#region

using Newtonsoft.Json;

using System;
using System.Reflection;

#endregion

namespace BELVANIX.REST.Models
{
    /// <summary>
    /// Base class for all REST Messages.
    /// </summary>
    public class Message : DeltaFieldContainer
    {
        #region Fields

        /// <summary>
        /// Version of the rest library that generated this content. Used to make some assumptions when deserializing, for instance.
        /// </summary>
        [JsonProperty("restLibVersion", NullValueHandling = NullValueHandling.Ignore)]
        public string RestLibVersion { get; private set;}
        /// <summary>
        /// Stamps the version of the assembly that contains Message, not that of the calling
        /// assembly.
        /// </summary>
        internal void SetRestLibVersion()
        {
            this.RestLibVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
        /// <summary>
        /// This message's raw content as it came across the wire before deserialization/conversion.
        /// </summary>
        [JsonIgnore]
        public string RawContent{ get; internal set; }

        /// <summary>
        /// If this message was connected to a foreign protocol (i.e. HL7) this is the string form of the foreign
        /// protocol message sent the BELVANIX.REST protocol.
        /// </summary>
        [JsonProperty("foreignProtocolMessage", NullValueHandling = NullValueHandling.Ignore)]
        public string ForeignProtocolMessage { get; set; }

        /// <summary>
        /// Returns the type (full name) of this message.
        /// </summary>
        [JsonProperty("messageType", NullValueHandling = NullValueHandling.Ignore)]
        public string MessageType
        {
            // Get-only and written as the full type name; JsonCreationConverter reads it back to
            // choose the concrete type to create.
            get { return GetType().FullName; }
        }

        /// <summary>
        /// Contains information to correlate the message with other exchanged messages for things like
        /// accessing the rest of the message with the same <see cref="MessageExchangeReference.CorrelationIdentifier"/>
        /// value.
        /// </summary>
        [JsonIgnore]
        public MessageExchangeReference MessageExchangeReference { get; set; }

        #endregion Fields
    }
}
