using BELVANIX.CADfusion.API.Models;
using BELVANIX.REST;
using BELVANIX.REST.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BELVANIX.CADfusion.API.Patterns
{
    /// <summary>
    /// Pusher sends the incremental updates and the full refreshes up to the requestor. Usually, this 
    /// is a TryUpdateAsync call followed by a RefreshAsync call. If the requestor is a database procedure, the 
    /// call is on a stored procedure that enables the requestor to update records and request refreshes
    /// </summary>
    public interface IPusher : ICanLogMessage
    {
        /// <summary>
        /// Two separate events, one for a suggested refresh and one for a requested refresh, so
        /// handlers can react to each differently.
        /// </summary>
        event EventHandler RefreshSuggested;
        event EventHandler RefreshRequested;
        Task<Response<UpdateCallResponseMessage>> SendUpdateCall(CADCall call);
        Task<Response<UpdateUnitResponseMessage>> SendUpdateUnit(CADUnit unit);
        /// <summary>
        /// The reference is optional and may be left null.
        /// </summary>
        Task<Response<RefreshEndResponseMessage>> SendRefresh(List<CADCall> calls, List<CADUnit> units, MessageExchangeReference reference = null);
    }
}
