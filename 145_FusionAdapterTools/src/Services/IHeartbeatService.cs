/*
 * Contract that sends a SystemStatus as a heartbeat and asynchronously returns a SystemStatus in
 * reply.
 */
using System.Threading.Tasks;
using BELVANIX.REST.Models;
using FusionAdapterTools.Models;

namespace FusionAdapterTools.Services
{
    public interface IHeartbeatService
    {
        Task<SystemStatus> SendHeartbeat(SystemStatus systemStatus, MessageExchangeReference reference);
    }
}
