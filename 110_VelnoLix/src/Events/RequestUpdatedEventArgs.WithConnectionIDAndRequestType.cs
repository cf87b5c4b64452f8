using System;

using VelnoLix.Classes;

namespace VelnoLix.Events
{
    /// <summary>
    /// Notification concerning changes to information requests.
    /// </summary>
    public class RequestUpdatedEventArgs : EventArgs
    {
        /// <summary>
        /// Constructs a new RequestUpdatedEventArgs object.
        /// </summary>
        /// <param name="AConnectionID">Connection identifier.</param>
        /// <param name="RequestType">Type of request that has been changed.</param>
        public RequestUpdatedEventArgs(string AConnectionID, enmRequestType RequestType)
        {
            // Same shape as RequestCompletedEventArgs, so handlers tell an update from a
            // completion only by which event raised it. Values are stored unchecked.
            this.AConnectionID = AConnectionID;
            this.RequestType = RequestType;
        }

        /// <summary>
        /// Connection identifier.
        /// </summary>
        public string AConnectionID { get; private set; }

        /// <summary>
        /// Request type of the action.
        /// </summary>
        public enmRequestType RequestType { get; private set; }

    }

}
