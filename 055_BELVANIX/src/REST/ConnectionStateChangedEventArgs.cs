/*
 * Carries the new connection state to handlers of a connection-state-changed event.
 */
using System;

namespace BELVANIX.REST
{
    public class ConnectionStateChangedEventArgs : EventArgs
    {
        public ConnectionState State { get; set; }

        public ConnectionStateChangedEventArgs(ConnectionState state)
        {
            State = state;
        }
    }
}
