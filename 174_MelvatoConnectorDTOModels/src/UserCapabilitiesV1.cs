using System;

namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// Enumeration defining a user's capabilities agnostic of the field operations software
    /// </summary>
    public enum UserCapabilitiesV1
    {
        /// <summary>
        /// Shows the UI for assigning to a unit, however user assignment is not required before opening a call
        /// </summary>
        OptionalUserAssignment = 1,

        /// <summary>
        /// User assignment is required before opening a call and will result in user prompting to assign when opening a call onto a device.
        /// </summary>
        RequiredUserAssignment = 2,

        /// <summary>
        /// Indicates media should be enabled for the given user
        /// </summary>
        AllowMedia = 3,

        /// <summary>
        /// Indicates messages should be enabled for the given user
        /// </summary>
        AllowMessages = 4,

        /// <summary>
        /// Indicates the ability to run dispatch operations should be enabled for the given user
        /// </summary>
        AllowDispatch = 5,

        /// <summary>
        /// Indicates query operations should be enabled
        /// </summary>
        [Obsolete("Use AllowNcicQuery or AllowRecordQuery instead.")]
        AllowQuery = 6,

        /// <summary>
        /// Indicates Ncic query operations should be enabled for the given user
        /// </summary>
        AllowNcicQuery = 7,

        /// <summary>
        /// Indicates Records query operations should be enabled for the given user
        /// </summary>
        AllowRecordQuery = 8,

        /// <summary>
        /// Indicates capability to create new CFS (dispatch options) on the local Connector system.
        /// </summary>
        AllowIncidentCreation = 9,
        // Names that 146's delegate uses: aliases of the members above, or new members after them.
        Field=10, Mobile=11
    }
}
