using System;
using System.ComponentModel;  //Description

namespace VelnoLix.Events
{
    /// <summary>
    /// Values are numbered explicitly from 0 to 9. The Description attributes are metadata only;
    /// GetReasonString returns the member name instead.
    /// </summary>
    public enum enmSessionShutdownReason
    {
        /// <summary>
        /// MaxSessions is 0, so an unset or default enmSessionShutdownReason reads as MaxSessions,
        /// not Unknown.
        /// </summary>
        [DescriptionAttribute("Session Shutdown Reason - Max Sessions reached")]
        MaxSessions = 0, 
        [DescriptionAttribute("Session Shutdown Reason -  Idle TimeOut reached")]
        IdleTimeOut = 1,
        [DescriptionAttribute("Session Shutdown Reason -  Session was Hung")]
        SessionHung = 2,
        [DescriptionAttribute("Session Shutdown Reason -  Connection Error")]
        ConnectionError = 3,
        [DescriptionAttribute("Session Shutdown Reason -  Remote Host Disconnected Session")]
        RemoteHostDisconnected = 4,
        [DescriptionAttribute("Session Shutdown Reason -  State Server Changed")]
        StateServerChanged = 5,
        [DescriptionAttribute("Session Shutdown Reason -  ZALVERO Request")]
        ZALVERORequest = 6,
        [DescriptionAttribute("Session Shutdown Reason -  User Request")]
        UserRequest = 7,
        [DescriptionAttribute("Session Shutdown Reason -  Other")]
        Other = 8,
        [DescriptionAttribute("Session Shutdown Reason -  Unknown")]
        Unknown = 9
    }

    /// <summary>
    /// Notification of a shutdown request for a session
    /// </summary>
    public class SessionShutdownEventArgs : EventArgs
    {
        /// <summary>
        /// Constructs a new SessionShutdownEventArgs object.
        /// </summary>
        /// <param name="Reason">The reason for the session shutdown.</param>
        /// <param name="OtherReason">Additional/Redundant data concerning reason.</param>
        public SessionShutdownEventArgs(enmSessionShutdownReason Reason, string OtherReason)
        {
            this.Reason = Reason;
            // Stored as passed; null or empty text is accepted.
            this.OtherReason = OtherReason;
        }

        /// <summary>
        /// The text description of the reason for the session shutdown.
        /// </summary>
        /// <returns>String - the reason for the session shutdown.</returns>
        public string GetReasonString()
        {
            // Gives the member name, for example "IdleTimeOut" for value 1, not the Description
            // text. A value outside 0 to 9 gives null.
            return (Enum.GetName(typeof(enmSessionShutdownReason), Reason));
        }

        /// <summary>
        /// The specific reason for the session shutdown.
        /// </summary>
        public enmSessionShutdownReason Reason { get; private set; }

        /// <summary>
        /// Additional/Redudant data concerning the session shutdown.
        /// </summary>
        public string OtherReason { get; private set; }

        /// <summary>
        /// The reason code for the session shutdown.
        /// </summary>
        public  enmSessionShutdownReason ErrorCode
        {
            // Alias of Reason; both always return the same value.
            get { return Reason; }
        }
 
    }
}
