using System;

using Melvato.Client.Lib.Attributes;

namespace Melvato.Connector.DTO.Models
{
    public class ProcessDeviceLocationRequestV1
    {
        /// <summary>
        /// A DateTimeOffset is a value type and never null, so plain Required could not catch an
        /// omitted timestamp.
        /// </summary>
        [RequiredAndNotDefault]
        public DateTimeOffset LastLoginTimestamp { get; set; }

        [RequiredAndNotDefault]
        public DateTimeOffset Timestamp { get; set; }

        /// <summary>
        /// Latitude and Longitude are non-nullable doubles, so an omitted value deserializes as 0.
        /// </summary>
        public double Latitude { get; set; }

        public double Longitude { get; set; }

        /// <summary>
        /// Altitude is in meters above the WGS 84 ellipsoid
        /// </summary>
        public double Altitude { get; set; }

        /// <summary>
        /// Accuracy is in meters
        /// </summary>
        public double Accuracy { get; set; }

        /// <summary>
        /// Accuracy is in meters
        /// </summary>
        public double? AltitudeAccuracy { get; set; }

        /// <summary>
        /// Heading is in radians
        /// </summary>
        public double Heading { get; set; }

        /// <summary>
        /// Speed is in meters per second
        /// </summary>
        public double Speed { get; set; }

        /// <summary>
        /// UserExternalId and EmergencyResourceExternalId carry no attribute and may be null.
        /// </summary>
        public string UserExternalId { get; set; }

        public string EmergencyResourceExternalId { get; set; }

        /// <summary>
        /// An omitted DeviceId deserializes as Guid.Empty.
        /// </summary>
        [RequiredAndNotDefault]
        public Guid DeviceId { get; set; }
    }
}
