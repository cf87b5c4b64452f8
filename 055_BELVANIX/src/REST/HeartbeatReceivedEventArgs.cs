/*
 * Event data giving the remote side's parsed heartbeat status and a settable local status.
 */
namespace BELVANIX.REST
{
    public class HeartbeatReceivedEventArgs : HttpRequestEventArgs
    {
        public HeartbeatStatus RemoteStatus { get; internal set; }

        public HeartbeatStatus MyStatus { get; set; }
    }
}
