/*
 * Holds the fields shared by a transport and each of its legs. For departing the scene, arriving
 * at the destination and clearing it, there is a time, a Fixed* time and who performed it, plus an
 * odometer reading for the first two. It also holds assistance, mode, protocol, treatment,
 * mileage, pickup requested, pickup promised and appointment times, pickup and destination
 * locations, and a person name. Transport and TransportLeg both inherit these fields.
 */
using System;
using Newtonsoft.Json;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.CAD
{
    public class TransportBase
    {
        [JsonProperty("timedepartscene")]
        public DateTimeOffset? TimeDepartScene { get; set; }


        [JsonProperty("fixedtimedepartscene")]
        public DateTimeOffset? FixedTimeDepartScene { get; set; }


        [JsonProperty("departsceneperformedby")]
        public string DepartScenePerformedBy { get; set; }


        /// <summary>
        /// Odometer readings and mileage are nullable decimals, so fractional values fit and a
        /// missing reading is null, not zero.
        /// </summary>
        [JsonProperty("odometerdepartscene")]
        public decimal? OdometerDepartScene { get; set; }


        [JsonProperty("timeatdestination")]
        public DateTimeOffset? TimeAtDestination { get; set; }


        [JsonProperty("fixedtimeatdestination")]
        public DateTimeOffset? FixedTimeAtDestination { get; set; }


        [JsonProperty("atdestinationperformedby")]
        public string AtDestinationPerformedBy { get; set; }


        [JsonProperty("odometeratdestination")]
        public decimal? OdometerAtDestination { get; set; }

        /// <summary>
        /// Clearing the destination has no odometer field, unlike departing and arriving.
        /// </summary>
        [JsonProperty("timeclearedthisdestination")]
        public DateTimeOffset? TimeClearedThisDestination { get; set; }


        [JsonProperty("fixedtimeclearedthisdestination")]
        public DateTimeOffset? FixedTimeClearedThisDestination { get; set; }


        [JsonProperty("clearedthisdestinationperformedby")]
        public string ClearedThisDestinationPerformedBy { get; set; }


        [JsonProperty("assistedby")]
        public string AssistedBy { get; set; }

        [JsonProperty("transportmode")]
        public string TransportMode { get; set; }

        [JsonProperty("transportprotocol")]
        public string TransportProtocol { get; set; }

        [JsonProperty("treatment")]
        public string Treatment { get; set; }

        [JsonProperty("transportmileage")]
        public decimal? TransportMileage { get; set; }

        [JsonProperty("timepickuprequested")]
        public DateTimeOffset? TimePickupRequested { get; set; }

        [JsonProperty("timepickuppromised")]
        public DateTimeOffset? TimePickupPromised { get; set; }

        [JsonProperty("timeappointment")]
        public DateTimeOffset? TimeAppointment { get; set; }

        /// <summary>
        /// Object-valued keys in this class begin with "_o", like the reference key in
        /// LinkedIncident.
        /// </summary>
        [JsonProperty("_opickupgeographiclocation")]
        public GeographicLocation PickupGeographicLocation { get; set; }

        [JsonProperty("_odestinationgeographiclocation")]
        public GeographicLocation DestinationGeographicLocation { get; set; }

        /// <summary>
        /// This is the CAD PersonName, which inherits ExactMatchPersonName and adds nothing of its
        /// own.
        /// </summary>
        [JsonProperty("_opersonname")]
        public PersonName PersonName { get; set; }
    }
}
