/*
 * Contract that is given a heartbeat's SystemStatus and MessageExchangeReference and handles them
 * asynchronously without returning a value.
 */
using System.Threading.Tasks;
using BELVANIX.Logging;
using BELVANIX.REST.Models;
using FusionAdapterTools.Models;
using Newtonsoft.Json.Linq;

namespace FusionAdapterTools.AdapterInterfaces
{
    public interface IReceiveHeartbeats
    {
        Task FusionHeartbeatReceived(SystemStatus status, MessageExchangeReference reference);
    }
}
