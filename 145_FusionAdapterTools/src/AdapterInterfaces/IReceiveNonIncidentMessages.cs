/*
 * Contract that takes an incoming non-incident notification message with its exchange reference
 * and asynchronously returns the response object for it.
 */
using System.Threading.Tasks;
using BELVANIX.CADfusion.API.Models;
using BELVANIX.REST.Models;
using FusionAdapterTools.Models;

namespace FusionAdapterTools.AdapterInterfaces
{
    public interface IReceiveNonIncidentMessages
    {
        Task<FusionNonIncidentNotificationMessageResponse> NonIncidentMessageReceived(FusionNonIncidentNotificationMessage message, MessageExchangeReference reference);
    }
}
