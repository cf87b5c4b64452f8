/*
 * Contract for sending a FusionErrorMessage and asynchronously receiving the
 * FusionErrorResponseMessage for it.
 */
using System.Threading.Tasks;
using BELVANIX.REST.Models;
using FusionAdapterTools.Models;

namespace FusionAdapterTools.Services
{
    public interface IPublishErrorService
    {
        Task<FusionErrorResponseMessage> SendErrorMessage(FusionErrorMessage message, MessageExchangeReference reference);
    }
}
