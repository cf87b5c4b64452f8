/*
 * Request event data holding a parsed heartbeat message and a settable response status.
 */
using BELVANIX.REST.Models;

namespace BELVANIX.REST
{
    public class HeartbeatEventArgs : HttpRequestEventArgs
    {
        public HeartbeatMessage Heartbeat { get; internal set; }

        public string ResponseStatus { get; set; }
    }
}
