namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// Describes how to interpret the Link of an item
    /// </summary>
    public enum LinkTypeV1
    {
        /// <summary>
        /// A link to something the receiver of the link should be able to interpret.
        /// </summary>
        Record=0,
        /// <summary>
        /// A link to an object in the responder's CAD or similar
        /// </summary>
        Incident=1,
        /// <summary>
        /// A link that isn't compatible with the responder using nearby or related CADs.
        /// This link may require a user to act separately.
        /// </summary>
        External=2
    }
}
