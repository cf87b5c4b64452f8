namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// Indicates the result of processing a media item
    /// </summary>
    public enum MediaProcessResultType
    {
        /// <summary>
        /// Failures are negative and zero is undefined, so an unset result is neither.
        /// </summary>
        Success=1,
        Error=-1,
        Retry=-2
    }
}
