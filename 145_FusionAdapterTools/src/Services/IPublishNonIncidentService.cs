/*
 * Contract for sending a non-incident message and asynchronously receiving its
 * FusionNonIncidentMessageResponse, given the exchange reference.
 */
using System.Threading.Tasks;
using BELVANIX.REST.Models;
using FusionAdapterTools.Models;

namespace FusionAdapterTools.Services
{
    public interface IPublishNonIncidentService
    {
        Task<FusionNonIncidentMessageResponse> SendNonIncidentMessage(FusionNonIncidentMessage message, MessageExchangeReference reference);
    }
}
