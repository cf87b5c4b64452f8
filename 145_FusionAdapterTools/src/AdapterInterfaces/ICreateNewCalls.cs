/*
 * Contract that takes a new call with its exchange reference and asynchronously returns the
 * resulting Call.
 */
using System.Threading.Tasks;
using BELVANIX.Logging;
using BELVANIX.REST.Models;
using FusionAdapterTools.Models;

namespace FusionAdapterTools.AdapterInterfaces
{
    public interface ICreateNewCalls
    {
        Task<Call> FusionNewCallReceived(Call call, MessageExchangeReference reference);
    }
}
