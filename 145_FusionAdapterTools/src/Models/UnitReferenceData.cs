/*
 * Plain data holders for unit reference information: a unit's status timestamps with its transport
 * legs, unit types, and transport destinations. They have no behavior beyond storing values.
 */
using System;
using System.Collections.Generic;

namespace FusionAdapterTools.Models
{
    public class UnitResponseTimes
    {
        public string UnitNumber;
        public string Agency;
        public DateTime? AssignedUTC;
        public DateTime? DispatchedUTC;
        public DateTime? EnRouteUTC;
        public DateTime? AtSceneUTC;
        public DateTime? AtPatientUTC;
        public DateTime? TimeLeftSceneUTC;
        public List<UnitTransport> UnitTransports;
        public DateTime? UnassignedUTC;
        public DateTime? InServiceUTC;
        public DateTime? AtStationUTC;

        /// <summary>
        /// Starts UnitTransports as an empty list so transports can be added without a null check;
        /// each UnitTransport holds one leg's own timestamps and destination.
        /// </summary>
        public UnitResponseTimes()
        {
            UnitTransports = new List<UnitTransport>();
        }
    }
    public class UnitTransport
    {
        public DateTime? TransportingUTC;
        public DateTime? AtDestinationUTC;
        /// <summary>
        /// The destination is a plain string here, not a TransportDestination object.
        /// </summary>
        public string TransportDestination;
    }
    #region UnitType
    public class UnitType
    {
        public string Name { get; set; }
        public string Discipline;

    }
    #endregion

    #region TransportDestination
    public class TransportDestination
    {
        public string Name { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string County { get; set; }
        public string State { get; set; }
        public string Country { get; set; }
        public string Zipcode { get; set; }
        public double? Latitude { get; set; }
        public double? Longitude { get; set; }
    }
    #endregion
}
