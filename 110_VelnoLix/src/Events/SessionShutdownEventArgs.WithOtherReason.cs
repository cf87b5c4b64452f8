using System;
using System.ComponentModel;  //Description

namespace VelnoLix.Events
{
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
