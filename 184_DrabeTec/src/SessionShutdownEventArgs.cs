/*
 * Event data for a session shutdown, carrying a text payload and the reason, both exposed as
 * read-only properties.
 */
using System;

namespace DrabeTec
{
    public class SessionShutdownEventArgs : EventArgs
    {
        private string data;
        private enmSessionShutdownReason shutdownReason;

        /// <summary>
        /// With no reason given, the reason is set to enmSessionShutdownReason.Unknown, so readers
        /// can tell that the shutdown was unexplained.
        /// </summary>
        public SessionShutdownEventArgs(string output)
        {
            this.data = output;
            this.shutdownReason = enmSessionShutdownReason.Unknown;
        }

        public SessionShutdownEventArgs(enmSessionShutdownReason reason, string output)
        {
            this.shutdownReason = reason;
            this.data = output;
        }

        public string Data
        {
            get { return this.data; }
        }

        public enmSessionShutdownReason ShutdownReason
        {
            get { return this.shutdownReason; }
        }
    }
}
