namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// Message priority enumeration
    /// </summary>
    public enum MessagePriorityV1
    {
        None = 0,
        /// <summary>
        /// Values are spaced, so a level added between None and High fits by number.
        /// </summary>
        High = 10
    }
}
