using System;

namespace VelnoLix.Events
{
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
