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
        Unknown = 9,
        [DescriptionAttribute("Session Shutdown Reason -  TN3270 Connection Not Connected")]
        TN3270ConnectionNotConnected = 10
    }

    public class SessionShutdownEventArgs : EventArgs
    {
        private string data = "";   //Holds the data created when this event is triggered
        private enmSessionShutdownReason shutdownReason = enmSessionShutdownReason.Unknown;  //The Shutdown Reason

        /// <summary>
        /// A Diconnect Event was triggered
        /// </summary>
        /// <param name="output"></param>
        public SessionShutdownEventArgs(string output)
        {
            // Without a reason the shutdown is recorded as Unknown, the same value the field
            // starts with.
            data = output;
            shutdownReason = enmSessionShutdownReason.Unknown;
        }

        /// <summary>
        /// A Disconnect Event was triggered
        /// </summary>
        /// <param name="reason">Reason for the shutdown attempt</param>
        /// <param name="output">Any output data needed by the event handler</param>
        public SessionShutdownEventArgs(enmSessionShutdownReason reason, string output)
        {
            this.shutdownReason = reason;
            this.data = output;
        }

        public string Data
        {
            get { return data; }
        }
        /// <summary>
        /// Unknown unless the two-argument constructor supplied another reason; Data is empty only
        /// if the caller passed empty text.
        /// </summary>
        public enmSessionShutdownReason ShutdownReason
        {
            get { return shutdownReason; }
        }


    }
}
