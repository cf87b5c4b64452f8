using Melvato.Client.Lib.Communication;

namespace Melvato.Connector.DTO.Models.Communication
{
    /// <summary>
    /// Fields required to come from the connector
    /// </summary>
    public abstract class SourcedPayload : ISourcedPayload
    {
        /// <summary>
        /// The property has a getter only, so every derived payload reports Connector and
        /// deserialization cannot change it.
        /// </summary>
        public FieldOpsSources PayloadSource => FieldOpsSources.Connector;
    }
}
