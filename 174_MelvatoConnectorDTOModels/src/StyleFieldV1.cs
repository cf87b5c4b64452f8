namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// Describes values of fields in a <see cref="StyleV1"/>
    /// </summary>
    public enum StyleFieldV1
    {
        /// <summary>
        /// Zero is BackgroundColor, so an unset field reads as background color.
        /// </summary>
        BackgroundColor=0,
        ForegroundColor=1
    }
}
