using BELVANIX.REST.Models;
using FusionAdapterTools.Models;
using System.Collections.Generic;
using System.Threading.Tasks;


namespace FusionAdapterTools.Services
{
    /// <summary>
    /// refreshId ties each enqueued call and unit to the end marker of the same refresh.
    /// EnqueueRefresh takes both lists in one call and needs no id.
    /// </summary>
    public interface IRefreshService
    {
        /// <summary>
        /// Call this function to enqueue a "refreshed" call object during a refresh. 
        /// </summary> 
        Task<CallUpdateResponse> EnqueueRefreshedCall(Call call, string refreshId, MessageExchangeReference reference);

        /// <summary>
        /// Call this function to enqueue a "refreshed" unit object during a refresh.
        /// </summary>
        Task<UnitUpdateResponse> EnqueueRefreshedUnit(Unit unit, string refreshId, MessageExchangeReference reference);

        /// <summary>
        /// Call this function to enqueue the refresh end notification that marks the end of a current refresh.
        /// </summary>
        Task<RefreshEndResponse> EnqueueRefreshEnd(string refreshId, MessageExchangeReference reference);

        /// <summary>
        /// Uses a bulk call to notify Fusion of a refreshed list of calls and units. 
        /// </summary>
        Task<RefreshEndResponse> EnqueueRefresh(List<Call> calls, List<Unit> units, MessageExchangeReference reference);
    }
}
