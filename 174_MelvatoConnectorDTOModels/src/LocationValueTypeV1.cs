namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// Indicates what kind of location value
    /// </summary>
    public enum LocationValueTypeV1
    {
        /// <summary>
        /// Zero, the value of an unset field, means no location value.
        /// </summary>
        None = 0,
        FreeFormLocation = 1,
        /// <summary>
        /// A <see cref="Geocoordinate"/>
        /// </summary>
        Geocoordinate=2
    }
}
