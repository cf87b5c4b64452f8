using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaveVik.IQ.Api.Domain.CADEvent
{
    public class AssignedUnit
    {
        //
        // Summary:
        //     Allocated unit val sent by CAD that is considered a formatted unit id displayed
        //     on screen
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string Unit { get; set; }
        //
        // Summary:
        //     Vehicle in use by the personnel assigned to the unit
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string Vehicle { get; set; }
        //
        // Summary:
        //     Unit responded after the response time standard has elapsed.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public bool? LateFlag { get; set; }
        //
        // Summary:
        //     Level (1,2,3,4,5) of the call for service, as determined by CAD. Shows Level 1
        //     - 5
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public int? AlarmLevel { get; set; }
        //
        // Summary:
        //     Response priority
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string ResponsePriority { get; set; }
        //
        // Summary:
        //     Name of the response.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string ResponseName { get; set; }
        //
        // Summary:
        //     The name for an area served by an agency. A jurisdiction may be a physical region
        //     such as a county. Or it may encompass an industry, such as second-party billing.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string Jurisdiction { get; set; }
        //
        // Summary:
        //     The division where the unit resides in
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string Division { get; set; }
        //
        // Summary:
        //     The sub-division where the unit resides in
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string SubDivision { get; set; }
        //
        // Summary:
        //     The name of the station where the unit is assigned and resides at.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string Station { get; set; }
        //
        // Summary:
        //     Date and time the unit is pre-assigned to the call
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public DateTimeOffset? TimePreAssigned { get; set; }
        //
        // Summary:
        //     The name of the terminal operator who pre-assigned the unit to the event. This
        //     value is recorded as a description and is no longer tied to any code
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string PreAssignedPerformedBy { get; set; }
        //
        // Summary:
        //     Date and time the unit was pre-assigned to the event. Unlike TimePreAssigned,
        //     this value can not be modified
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public DateTimeOffset? FixedTimePreAssigned { get; set; }
        //
        // Summary:
        //     Date and time unit is no longer pre-assign but instead, fully assigned to call
        //     for services. Also known as the moved date.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public DateTimeOffset? TimeMovedAfterResponding { get; set; }
        //
        // Summary:
        //     Date and time the unit is assigned to the event. This date is updated when a
        //     unit in in responding and has been assigned to another more critical event. This
        //     happens when there are not enough units to respond to all  code 3 events.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public DateTimeOffset? TimeAssigned { get; set; }
        //
        // Summary:
        //     Date and time the unit was assigned to the event. Unlike TimePreAssigned, this
        //     value can not be modified
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public DateTimeOffset? FixedTimeAssigned { get; set; }
        //
        // Summary:
        //     The name of the terminal operator who pre-assigned the unit to the event. This
        //     value is recorded as a description and is no longer tied to any code
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string AssignPerformedBy { get; set; }
        //
        // Summary:
        //     The current status for the event. Additional active statuses may be available
        //     by the agency
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string Status { get; set; }
        //
        // Summary:
        //     The strike team that the unit was assigned to respond with, during the call
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string StrikeTeam { get; set; }
        //
        // Summary:
        //     The strike team rule that assigned the unit to respond with, during the call
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string StrikeTeamRule { get; set; }
        //
        // Summary:
        //     Location where the unit is last located at. This value is updated only when the
        //     unit's location has updated
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string LocationAtTimeOfAssigned { get; set; }
        //
        // Summary:
        //     The geographic coordinate pair (Longitude, Latitude) of where the unit was last
        //     located when it was assigned to the event.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string CoordinatesAtTimeOfAssigned { get; set; }
        //
        // Summary:
        //     Date and time that a unit acknowledges they are enroute.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public DateTimeOffset? TimeEnroute { get; set; }
        //
        // Summary:
        //     Unfixed Time a unit acknowledges they are enroute the the event for services.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public DateTimeOffset? FixedTimeEnroute { get; set; }
        //
        // Summary:
        //     Name of the operator who last saved this enroute time.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string EnroutePerformedBy { get; set; }
        //
        // Summary:
        //     Odometer reading of when the unit is enroute to the event.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public decimal? OdometerEnroute { get; set; }
        //
        // Summary:
        //     Date and time the unit is  staged at the initial location for further instructing
        //     at a latter more suitable location.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public DateTimeOffset? TimeStaged { get; set; }
        //
        // Summary:
        //     Name of the operator who last staged this unit.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string StagedPerformedBy { get; set; }
        //
        // Summary:
        //     Date and time the unit has arrived at the scene for services.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public DateTimeOffset? TimeAtScene { get; set; }
        //
        // Summary:
        //     Unfixed time the unit has arrived at the scene for services.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public DateTimeOffset? FixedTimeAtScene { get; set; }
        //
        // Summary:
        //     Name of the operator who last saved this atScene time.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string AtScenePerformedBy { get; set; }
        //
        // Summary:
        //     Odometer reading of when the unit has arrived at the scene for services.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public decimal? OdometerAtScene { get; set; }
        //
        // Summary:
        //     Date and time the unit has made contact for services.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public DateTimeOffset? TimeContact { get; set; }
        //
        // Summary:
        //     Unfixed date and time the unit has made contact for services.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public DateTimeOffset? FixedTimeContact { get; set; }
        //
        // Summary:
        //     Name of the operator who last saved this contact time.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string ContactPerformedBy { get; set; }
        //
        // Summary:
        //     Date and time the unit has been delayed for further instructions.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public DateTimeOffset? TimeDelayedAvailable { get; set; }
        //
        // Summary:
        //     Unfixed date and time the unit has been delayed for further instructions.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public DateTimeOffset? FixedTimeDelayedAvailable { get; set; }
        //
        // Summary:
        //     Name of the operator who last saved this delayed time.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string DelayedAvailablePerformedBy { get; set; }
        //
        // Summary:
        //     Date and time the unit has been cleared from the scene.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public DateTimeOffset? TimeCleared { get; set; }
        //
        // Summary:
        //     Unfixed date and time the unit has been cleared from the scene.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public DateTimeOffset? FixedTimeCleared { get; set; }
        //
        // Summary:
        //     Name of the operator who last saved this cleared time.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string ClearedPerformedBy { get; set; }
        //
        // Summary:
        //     The calculated ETA of how long the unit will take to reach thirty event.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public int? CalculatedETA { get; set; }
        //
        // Summary:
        //     The reason as to why the response was delayed.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string DelayReason { get; set; }
        //
        // Summary:
        //     The reason as to why the response was to be cancelled.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string CancelReason { get; set; }
        //
        // Summary: true to primary unit; false to secondary unit.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public bool? IsPrimaryUnit { get; set; }
        //
        // Summary:
        //     If patient is assessed that they meet the criteria as to why the unit was requested.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public string MeetsCriteria { get; set; }
        //
        // Summary:
        //     The amount victims seen while the unit is at the scene for services.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public int? NumberOfVictimsSeen { get; set; }
        //
        // Summary:
        //     Records of the units' disposition performed by the personnels assigned to unit.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public ICollection<Disposition> UnitDispositions { get; set; }
        //
        // Summary:
        //     Records of who are on vehicle during the unit response.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public ICollection<VehiclePersonnel> VehiclePersonnel { get; set; }
        //
        // Summary:
        //     Records of transports performed by the unit.
        //
        // Remarks:
        //     OPTIONAL INTELLECTUAL PROPERTY TYPE PROPERTY
        public ICollection<Transport> CADTransports { get; set; }
    }
}
