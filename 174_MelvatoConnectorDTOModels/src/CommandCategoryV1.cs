namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// These names are used for serialization in the connector this needs to be kept in sync with <see cref="Action"/>
    /// </summary>
    public enum CommandCategoryV1
    {
        /// <summary>
        /// Used when assigning incidents
        /// </summary>
        AssignIncident = 0,

        /// <summary>
        /// Used when assigning emergency resources
        /// </summary>
        AssignEmergencyResource = 1,

        /// <summary>
        /// Used when requiring an incident
        /// </summary>
        RequiresIncident = 2,

        /// <summary>
        /// Used when requiring an emergency resource
        /// </summary>
        RequiresEmergencyResource = 3,

        /// <summary>
        /// Used when requiring an assigned incident
        /// </summary>
        RequiresAssignedIncident = 4,

        /// <summary>
        /// Used when requiring an assigned emergency resource
        /// </summary>
        RequiresAssignedEmergencyResource = 5,
        // Names that 146's delegate uses: aliases of the members above, or new members after them.
        Dispatch=6, Active=7
    }
}
