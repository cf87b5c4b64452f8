/*
 * Contract for asynchronously polling a SystemStatus, given the MessageExchangeReference of the
 * exchange being handled.
 */
using System.Threading.Tasks;
using BELVANIX.CADfusion.API.Models;
using BELVANIX.Logging;
using BELVANIX.Logging.Data;
using BELVANIX.REST.Models;
using FusionAdapterTools.Models;

namespace FusionAdapterTools.AdapterInterfaces
{
    public interface IPollSystemStatus
    {
        Task<SystemStatus> PollSystemStatus(MessageExchangeReference reference);
    }
}
