/*
 * Contract for sending an outgoing call transfer and asynchronously getting back its
 * CallTransferResponse.
 */
using System.Threading.Tasks;
using BELVANIX.REST.Models;
using FusionAdapterTools.Models;

namespace FusionAdapterTools.Services
{
    public interface ICallTransferService
    {
        Task<CallTransferResponse> TransferCall(OutgoingCallTransfer transfer, MessageExchangeReference reference);
    }
}
