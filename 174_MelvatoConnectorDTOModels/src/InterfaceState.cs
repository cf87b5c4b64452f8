namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// States of a software interface
    /// </summary>
    public enum InterfaceState
    {
        /// <summary>
        /// Zero is not defined, so a default-initialized value matches no state.
        /// </summary>
        Failed = -1,
        Connected = 1,
        Disconnected = 2,
        Connecting = 3,
        StoppedMaintenance = 4,
        StoppedFatalError = 5,
    }
}
