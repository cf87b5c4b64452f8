/*
 * Sends heartbeats and awaits their responses, and reports received heartbeats through an event or
 * an awaitable callback.
 */
using BELVANIX.REST.Models;
using System;
using System.Threading.Tasks;

namespace BELVANIX.REST
{
    public interface IHeartbeatClient
    {
        event EventHandler<HeartbeatEventArgs> OnHeartbeatReceived;

        Func<HeartbeatEventArgs, Task> OnHeartbeatReceivedAsync { get; set; }

        Task<Response<HeartbeatResponse>> SendHeartbeat(HeartbeatMessage heartbeat);
    }
}
