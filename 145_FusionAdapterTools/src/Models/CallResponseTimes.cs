using System;

namespace FusionAdapterTools.Models
{
    /// <summary>
    /// Milestone times for one call. A null field means that milestone was not recorded. The UTC
    /// suffix marks the intended clock, but DateTime.Kind is not checked here.
    /// </summary>
    public class CallResponseTimes
    {
        /// <summary>
        /// The time that the base sent the call to the flk.
        /// This field must be populated for the other response times to be calculated.
        /// </summary>
        public DateTime? SentUTC;

        /// <summary>
        /// The time that the flk system acknowledged the call.
        /// This field is only expected if the other system is a computer system, otherwise it will be empty unless the user explicitly set the field to compensate for a computer system that isn't configured to tell us the crews acknowledging because they use terminals to do that.
        /// </summary>
        public DateTime? SystemAcceptedUTC;

        /// <summary>
        /// The time that the flk crews acknowledged the call.
        /// This field is only expected if the other system is not a computer system, otherwise it will be empty unless the user explicitly set the field to compensate for something else.
        /// </summary>
        public DateTime? HumanAcknowledgedUTC;

        /// <summary>
        /// The time that the call was assigned to units.
        /// </summary>
        public DateTime? DispatchedUTC;

        /// <summary>
        /// The time that the units were en-route to the call.
        /// </summary>
        public DateTime? EnrouteUTC;

        /// <summary>
        /// The time that the unit arrived on station for the call. (close but not at)
        /// </summary>
        public DateTime? ArrivedUTC;

        /// <summary>
        /// The time that the unit(s) were at the call.
        /// </summary>
        public DateTime? AtSceneUTC;

        /// <summary>
        /// The time that the unit(s) were beginning transport for the call.
        /// </summary>
        public DateTime? TransportingUTC;

        /// <summary>
        /// The time that the unit(s) arrived at the medical facility for the call
        /// </summary>
        public DateTime? AtDestinationUTC;

        /// <summary>
        /// The time that the units cleared from the call.
        /// </summary>
        public DateTime? ClearedUTC;

        /// <summary>
        /// The time that the call was closed.
        /// </summary>
        public DateTime? ClosedUTC;
    }
}
