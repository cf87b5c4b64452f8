namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// Describes properties available from all types of software interfaces.
    /// </summary>
    public enum InterfacePropertyV1
    {
        /// <summary>
        /// Starts at 1, so the default 0 names no property; later members count up from here.
        /// </summary>
        ConnectorAbstractionVersion = 1,
        OperatingSystem,
        FrameworkDescription,
        LocalIpAddress,
        RemoteIpAddress,
        ConnectorVersion,
        ApiVersion,
        VendorSoftwareVersion,
        ConnectorConfigurationVersion
    }
}
