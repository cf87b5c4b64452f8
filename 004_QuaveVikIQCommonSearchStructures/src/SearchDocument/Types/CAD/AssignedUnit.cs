/*
 * Describes one unit assigned to a record, and Json.NET converts it to and from JSON. Most
 * properties are nullable timestamps, text naming who performed each step, and a few numeric and
 * flag values, each stored under the lowercase key in its attribute. Each of the three collections
 * has a ShouldSerialize method. Json.NET calls that method by name before writing the matching
 * property, so a null or empty collection leaves its key out of the output. Reading JSON does not
 * consult these methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace QuaveVik.IQ.Common.Search.Structures.SearchDocument.Types.CAD
{
    public class AssignedUnit
    {
        [JsonProperty("unit")]
        public string Unit { get; set; }

        [JsonProperty("vehicle")]
        public string Vehicle { get; set; }

        /// <summary>
        /// Nullable, so there are three states: true, false, and null when the key is missing or
        /// null in the JSON.
        /// </summary>
        [JsonProperty("lateflag")]
        public bool? LateFlag { get; set; }

        [JsonProperty("alarmlevel")]
        public int? AlarmLevel { get; set; }

        [JsonProperty("responsepriority")]
        public string ResponsePriority { get; set; }

        [JsonProperty("responsename")]
        public string ResponseName { get; set; }

        [JsonProperty("jurisdiction")]
        public string Jurisdiction { get; set; }

        [JsonProperty("division")]
        public string Division { get; set; }

        [JsonProperty("subdivision")]
        public string SubDivision { get; set; }
        
        [JsonProperty("station")]
        public string Station { get; set; }

        /// <summary>
        /// Several stages carry both a Time and a FixedTime value: preassigned, assigned, en route,
        /// at scene, contact, delayed available and cleared. The two are separate nullable fields,
        /// and nothing in this class relates them or checks their order.
        /// </summary>
        [JsonProperty("timepreassigned")]
        public DateTimeOffset? TimePreAssigned { get; set; }

        [JsonProperty("preassignedperformedby")]
        public string PreAssignedPerformedBy { get; set; }

        [JsonProperty("fixedtimepreassigned")]
        public DateTimeOffset? FixedTimePreAssigned { get; set; }

        [JsonProperty("timemovedafterresponding")]
        public DateTimeOffset? TimeMovedAfterResponding { get; set; }

        [JsonProperty("timeassigned")]
        public DateTimeOffset? TimeAssigned { get; set; }

        [JsonProperty("fixedtimeassigned")]
        public DateTimeOffset? FixedTimeAssigned { get; set; }

        [JsonProperty("assignperformedby")]
        public string AssignPerformedBy { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("striketeam")]
        public string StrikeTeam { get; set; }

        [JsonProperty("striketeamrule")]
        public string StrikeTeamRule { get; set; }

        [JsonProperty("locationattimeofassigned")]
        public string LocationAtTimeOfAssigned { get; set; }

        /// <summary>
        /// The coordinates are kept as a single string, so no parsing or range check happens here.
        /// </summary>
        [JsonProperty("coordinatesattimeofassigned")]
        public string CoordinatesAtTimeOfAssigned { get; set; }

        [JsonProperty("timeenroute")]
        public DateTimeOffset? TimeEnroute { get; set; }

        [JsonProperty("fixedtimeenroute")]
        public DateTimeOffset? FixedTimeEnroute { get; set; }

        [JsonProperty("enrouteperformedby")]
        public string EnroutePerformedBy { get; set; }

        /// <summary>
        /// decimal keeps the reading exactly as given, and null means no value was sent.
        /// </summary>
        [JsonProperty("odometerenroute")]
        public decimal? OdometerEnroute { get; set; }

        [JsonProperty("timestaged")]
        public DateTimeOffset? TimeStaged { get; set; }

        [JsonProperty("stagedperformedby")]
        public string StagedPerformedBy { get; set; }

        [JsonProperty("timeatscene")]
        public DateTimeOffset? TimeAtScene { get; set; }

        [JsonProperty("fixedtimeatscene")]
        public DateTimeOffset? FixedTimeAtScene { get; set; }

        [JsonProperty("atsceneperformedby")]
        public string AtScenePerformedBy { get; set; }

        [JsonProperty("odometeratscene")]
        public decimal? OdometerAtScene { get; set; }

        [JsonProperty("timecontact")]
        public DateTimeOffset? TimeContact { get; set; }

        [JsonProperty("fixedtimecontact")]
        public DateTimeOffset? FixedTimeContact { get; set; }

        [JsonProperty("contactperformedby")]
        public string ContactPerformedBy { get; set; }

        [JsonProperty("timedelayedavailable")]
        public DateTimeOffset? TimeDelayedAvailable { get; set; }

        [JsonProperty("fixedtimedelayedavailable")]
        public DateTimeOffset? FixedTimeDelayedAvailable { get; set; }

        [JsonProperty("delayedavailableperformedby")]
        public string DelayedAvailablePerformedBy { get; set; }

        [JsonProperty("timecleared")]
        public DateTimeOffset? TimeCleared { get; set; }

        [JsonProperty("fixedtimecleared")]
        public DateTimeOffset? FixedTimeCleared { get; set; }

        [JsonProperty("clearedperformedby")]
        public string ClearedPerformedBy { get; set; }

        [JsonProperty("calculatedeta")]
        public int? CalculatedETA { get; set; }

        [JsonProperty("delayreason")]
        public string DelayReason { get; set; }

        [JsonProperty("cancelreason")]
        public string CancelReason { get; set; }

        [JsonProperty("isprimaryunit")]
        public bool? IsPrimaryUnit { get; set; }

        [JsonProperty("meetscriteria")]
        public string MeetsCriteria { get; set; }

        [JsonProperty("numberofvictimsseen")]
        public int? NumberOfVictimsSeen { get; set; }

        [JsonProperty("_nunitdispositions")]
        public ICollection<Disposition> UnitDispositions { get; set; }

        /// <summary>
        /// Json.NET finds this method by its name, ShouldSerialize plus the property name, and
        /// skips "_nunitdispositions" when it returns false. For example, null gives false, an
        /// empty list gives false through Any(), and one item gives true. The null check has to
        /// come first because Any() on a null collection throws.
        /// </summary>
        public bool ShouldSerializeUnitDispositions()
        {
            return this.UnitDispositions != null && this.UnitDispositions.Any();
        }

        [JsonProperty("_nvehiclepersonnel")]
        public ICollection<VehiclePersonnel> VehiclePersonnel { get; set; }

        /// <summary>
        /// The same rule applies to "_nvehiclepersonnel": it is written only when the collection is
        /// non-null and holds at least one item.
        /// </summary>
        public bool ShouldSerializeVehiclePersonnel()
        {
            return this.VehiclePersonnel != null && this.VehiclePersonnel.Any();
        }

        [JsonProperty("_ncadtransports")]
        public ICollection<Transport> CADTransports { get; set; }

        /// <summary>
        /// The same rule applies to "_ncadtransports". If the property is renamed without renaming
        /// this method, Json.NET will no longer find the check.
        /// </summary>
        public bool ShouldSerializeCADTransports()
        {
            return this.CADTransports != null && this.CADTransports.Any();
        }
    }
}
