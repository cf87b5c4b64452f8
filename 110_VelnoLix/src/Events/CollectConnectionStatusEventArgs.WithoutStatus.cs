using System;

namespace VelnoLix.Events
{
    /// <summary>
    /// Notification of a connection status request.
    /// </summary>
    public class CollectConnectionStatusEventArgs : EventArgs
    {
        /// <summary>
        /// Constructs a new CollectConnectionStatusEventArgs.
        /// </summary>
        public CollectConnectionStatusEventArgs()
        {
        }
    }
}
