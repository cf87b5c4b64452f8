/*
 * Sends CADfusion traffic in three forms: a whole refresh built from call and unit lists, a
 * refresh sent message by message with a closing refresh end, and ordinary messages, each
 * returning a task of a typed Response.
 */
using BELVANIX.CADfusion.API.Connection.QueuingUtils;
using BELVANIX.CADfusion.API.Models;
using BELVANIX.REST;
using BELVANIX.REST.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BELVANIX.CADfusion.API.Connection
{
    public interface ICADfusionMessageSendingService
    {
        Task<Response<RefreshEndResponseMessage>> SendRefresh(List<CADCall> calls, List<CADUnit> units, MessageExchangeReference reference);
        Task<Response<T>> SendRefreshMessage<T>(CADfusionMessage message) where T : CADfusionMessage;
        Task<Response<RefreshEndResponseMessage>> SendRefreshEnd(RefreshEndMessage message);
        Task<Response<T>> SendMessage<T>(CADfusionMessage message) where T : CADfusionMessage;
    }
}
