/*
 * Contract that applies an incoming UnitUpdate with its exchange reference and asynchronously
 * returns the resulting Unit.
 */
using System.Threading.Tasks;
using BELVANIX.REST.Models;
using FusionAdapterTools.Models;

namespace FusionAdapterTools.AdapterInterfaces
{
    public interface IUpdateUnitStatus
    {
    
        Task<Unit> FusionUnitUpdateReceived(UnitUpdate update, MessageExchangeReference reference);
    }
}
