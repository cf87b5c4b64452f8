/*
 * Contract for the outgoing side of resource requests: asking for a specific unit or for a
 * capability, then cancelling, granting or denying a request. Each method is asynchronous, takes a
 * MessageExchangeReference and returns its own response type.
 */
using System.Threading.Tasks;
using BELVANIX.REST.Models;
using FusionAdapterTools.Models;

namespace FusionAdapterTools.Services
{
    public interface IResourceRequestService
    {
        Task<ResourceRequestMessageResponse> RequestUnit(OutgoingUnitRequest request, MessageExchangeReference reference);

        Task<ResourceRequestMessageResponse> RequestCapability(OutgoingCapabilityRequest request, MessageExchangeReference reference);

        /// <summary>
        /// Cancel and deny take the same ResourceRequestResponse input, while grant takes a
        /// ResourceRequestGrant.
        /// </summary>
        Task<ResourceRequestCancelResponse> CancelRequest(ResourceRequestResponse request, MessageExchangeReference reference);

        Task<ResourceRequestGrantResponse> GrantRequest(ResourceRequestGrant request, MessageExchangeReference reference);

        Task<ResourceRequestDenyResponse> DenyRequest(ResourceRequestResponse request, MessageExchangeReference reference);
    }
}
