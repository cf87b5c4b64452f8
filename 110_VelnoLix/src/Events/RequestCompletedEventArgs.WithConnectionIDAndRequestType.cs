using System;

using VelnoLix.Classes;

namespace VelnoLix.Events
{
    /// <summary>
    /// Notification of a completed information request.
    /// </summary>
    public class RequestCompletedEventArgs : EventArgs
    {
        /// <summary>
        /// Constructs a new RequestCompletedEventArgs object.
        /// </summary>
        /// <param name="AConnectionID">The identifier of the connection.</param>
        /// <param name="RequestType">The type of request made.</param>
        public RequestCompletedEventArgs(string AConnectionID, enmRequestType RequestType)
        {
            // Both values are stored as passed and cannot change afterward. The connection
            // identifier is not checked for null or empty.
            this.AConnectionID = AConnectionID;
            this.RequestType = RequestType;
        }

        /// <summary>
        /// The identifier of the connection.
        /// </summary>
        public string AConnectionID { get; private set; }

        /// <summary>
        /// The type of information request completed.
        /// </summary>
        public enmRequestType RequestType { get; private set; }

    }
}
