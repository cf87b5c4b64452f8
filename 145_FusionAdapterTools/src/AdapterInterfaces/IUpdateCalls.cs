/*
 * Contract that applies an incoming CallUpdate with its exchange reference and asynchronously
 * returns the resulting Call.
 */
using System.Threading.Tasks;
using BELVANIX.Logging;
using BELVANIX.REST.Models;
using FusionAdapterTools.Models;

namespace FusionAdapterTools.AdapterInterfaces
{
    public interface IUpdateCalls
    {
        Task<Call> FusionCallUpdateReceived(CallUpdate update, MessageExchangeReference reference);
    }
}
