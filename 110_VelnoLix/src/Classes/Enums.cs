/*
 * Defines two int-backed enums, one for the kinds of information request and one for a request's
 * status. Each member carries a DescriptionAttribute text that can be read back through
 * reflection.
 */
using System.ComponentModel;

namespace VelnoLix.Classes
{
    /// <summary>
    /// Types of recognized information requests.
    /// </summary>
    public enum enmRequestType
    {
        /// <summary>
        /// Values are set explicitly from 0, so Plate is also the default value of an unassigned
        /// enmRequestType.
        /// </summary>
        [DescriptionAttribute("RequestType - Plate")]
        Plate = 0,
        [DescriptionAttribute("RequestType - Person")]
        Person = 1,
        [DescriptionAttribute("RequestType - Logon")]
        Logon = 2,
        [DescriptionAttribute("RequestType - Wanted")]
        Wanted = 3,
        [DescriptionAttribute("RequestType - Boat")]
        Boat = 4,
        [DescriptionAttribute("RequestType - Boat Stolen")]
        BoatStolen = 5,
        [DescriptionAttribute("RequestType - Other")]
        Other = 6,
        [DescriptionAttribute("RequestType - Unknown")]
        Unknown = 7
    }

    /// <summary>
    /// Status codes for the request.
    /// </summary>
    public enum enmStatus
    {
        /// <summary>
        /// Incoming is 0, so it is the value of any enmStatus field left unassigned.
        /// </summary>
        [DescriptionAttribute("Status - Incoming")]
        Incoming = 0,
        [DescriptionAttribute("Status - Pending")]
        Pending = 1,
        [DescriptionAttribute("Status - Working")]
        Working = 2,
        [DescriptionAttribute("Status - Complete")]
        Complete = 3
    }
}
