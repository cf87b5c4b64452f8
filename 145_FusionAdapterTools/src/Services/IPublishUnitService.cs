/*
 * Contract for publishing a unit either as a full Unit or as a UnitUpdate; both overloads return a
 * UnitUpdateResponse.
 */
using System.Threading.Tasks;
using BELVANIX.REST.Models;
using FusionAdapterTools.Models;

namespace FusionAdapterTools.Services
{
    public interface IPublishUnitService
    {
        Task<UnitUpdateResponse> UpdateUnit(Unit unit, MessageExchangeReference reference);

        Task<UnitUpdateResponse> UpdateUnit(UnitUpdate unitUpdate, MessageExchangeReference reference);
    }
}
