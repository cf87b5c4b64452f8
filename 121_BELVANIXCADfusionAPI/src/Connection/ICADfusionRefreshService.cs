/*
 * Sends refreshes, either whole from call and unit lists or message by message ending with a
 * refresh end, and reports the outcome through RefreshSentSuccessfully and RefreshFailed.
 */
using BELVANIX.CADfusion.API.Models;
using BELVANIX.REST;
using BELVANIX.REST.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BELVANIX.CADfusion.API.Connection
{
    public interface ICADfusionRefreshService : IDisposable
    {
        event EventHandler RefreshSentSuccessfully;
        event EventHandler RefreshFailed;
        event EventHandler MinimumRefreshDelayElapsed;
        Task<Response<RefreshEndResponseMessage>> SendRefresh(List<CADCall> calls, List<CADUnit> units, MessageExchangeReference reference);
        Task<Response<T>> SendRefreshMessage<T>(CADfusionMessage message);
        Task<Response<RefreshEndResponseMessage>> SendRefreshEnd(RefreshEndMessage message);
        /// <summary>
        /// Whether the minimum refresh delay has passed; pairs with the MinimumRefreshDelayElapsed
        /// event.
        /// </summary>
        bool IsAfterMinimumRefreshDelay { get; }
    }
}
