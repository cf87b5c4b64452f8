using System;
using System.Collections.Generic;

namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// CustomerInterfaceId deserializes as Guid.Empty when absent from the payload.
    /// </summary>
    public class RegisterAgencyResponseV1
    {
        public CustomerAgencyV1 CustomerAgency { get; set; }

        public Guid CustomerInterfaceId { get; set; }

        /// <summary>
        /// Keyed by the configuration key enum, so each key maps to at most one string value.
        /// </summary>
        public IReadOnlyDictionary<DTO.InterfaceConfiguration.CustomerInterfaceConfigurationKeyV1, string> Configurations { get; set; }

        /// <summary>
        /// This may be specified if the current interface specifies AnswerMode = DelayedAnswer.
        /// This pathway allows for infrequent periodic communication only but is effectively infinite range.
        /// This will request the service to terminate the connection and wait for the device to connect to melvato before reaching out to the external agency.
        /// After a successful telephony hand off, the service is expected to close the connection to Melvato.
        /// </summary>
        public int? RequestedDelayInMilliseconds { get; set; }
    }
}
