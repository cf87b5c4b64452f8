namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// Enumeration for description of field AutoFill behavior defined by <see cref="QueryFieldV1"/>
    /// </summary>
    public enum QueryAutoFillTypeV1
    {
        /// <summary>
        /// Zero, the default of an unset field, means no auto fill.
        /// </summary>
        None = 0,
        DriversLicense = 1,
        VehicleIdentification = 2
    }
}
