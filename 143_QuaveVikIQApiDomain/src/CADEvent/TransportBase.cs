/*
 * Holds the fields shared by a transport and each of its legs. There are three milestones (depart
 * scene, at destination, cleared destination), each with a time, a fixed time and who performed
 * it. The rest are odometer readings, mode and protocol, pickup and destination locations, a
 * person name and scheduling times.
 */
using System;

namespace QuaveVik.IQ.Api.Domain.CADEvent
{
    public class TransportBase
    {
        public DateTimeOffset? TimeDepartScene { get; set; }
        public DateTimeOffset? FixedTimeDepartScene { get; set; }
        public string DepartScenePerformedBy { get; set; }
        /// <summary>
        /// Odometer readings and TransportMileage are separate nullable decimals, and the class
        /// does not derive mileage from them. Departing at 1200.4 and arriving at 1212.9 still
        /// leaves TransportMileage null unless it is set.
        /// </summary>
        public decimal? OdometerDepartScene { get; set; }
        public DateTimeOffset? TimeAtDestination { get; set; }
        public DateTimeOffset? FixedTimeAtDestination { get; set; }
        public string AtDestinationPerformedBy { get; set; }
        public decimal? OdometerAtDestination { get; set; }
        public DateTimeOffset? TimeClearedThisDestination { get; set; }
        public DateTimeOffset? FixedTimeClearedThisDestination { get; set; }
        public string ClearedThisDestinationPerformedBy { get; set; }
        public string AssistedBy { get; set; }
        public string TransportMode { get; set; }
        public string TransportProtocol { get; set; }
        public string Treatment { get; set; }
        public decimal? TransportMileage { get; set; }

        public GeographicLocation PickupGeographicLocation { get; set; }
        public GeographicLocation DestinationGeographicLocation { get; set; }

        public PersonName PersonName { get; set; }

        public DateTimeOffset? TimePickupRequested { get; set; }
        public DateTimeOffset? TimePickupPromised { get; set; }
        public DateTimeOffset? TimeAppointment { get; set; }
    }
}
