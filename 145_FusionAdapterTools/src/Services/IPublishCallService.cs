/*
 * Contract for publishing a call either as a full Call or as a CallUpdate; both overloads return a
 * CallUpdateResponse.
 */
using System.Threading.Tasks;
using BELVANIX.REST.Models;
using FusionAdapterTools.Models;

namespace FusionAdapterTools.Services
{
    public interface IPublishCallService
    {
        Task<CallUpdateResponse> UpdateCall(Call call, MessageExchangeReference reference);

        Task<CallUpdateResponse> UpdateCall(CallUpdate callUpdate, MessageExchangeReference reference);
    }
}
