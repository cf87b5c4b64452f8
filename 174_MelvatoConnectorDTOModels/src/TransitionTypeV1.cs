namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// Describes the type of transition
    /// </summary>
    public enum TransitionTypeV1
    {
        /// <summary>
        /// Zero, the value of an unset field, means no transition.
        /// </summary>
        None=0,
        /// <summary>
        /// A transition between statuses
        /// </summary>
        Statusing=1,
        /// <summary>
        /// A transition of an incident/call that was created by the connector rather than
        /// retrieved from CAD.
        /// </summary>
        ClientCreatedIncident=2
    }
}
