/*
 * State contract for the message service. Every operation, whether a send, a refresh step, or a
 * success or failure notice, returns an IMessageServiceState that is the next state to use. Send
 * methods hand their pending response back through an out task rather than as the return value.
 */
using BELVANIX.CADfusion.API.Models;
using BELVANIX.REST;
using BELVANIX.REST.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BELVANIX.CADfusion.API.Connection
{
    interface IMessageServiceState
    {
        IMessageServiceState SendRefresh(List<CADCall> calls, List<CADUnit> units, MessageExchangeReference reference, out Task<Response<RefreshEndResponseMessage>> task);
        IMessageServiceState SendMessage<T>(CADfusionMessage message, out Task<Response<T>> task) where T : CADfusionMessage;
        IMessageServiceState MessageFailed();
        IMessageServiceState RefreshFailed();
        IMessageServiceState RefreshCompletedSuccessfully();
        IMessageServiceState SendRefreshMessage<T>(CADfusionMessage refreshMessage, out Task<Response<T>> task) where T : CADfusionMessage;
        IMessageServiceState SendRefreshEnd(RefreshEndMessage refreshEndMessage, out Task<Response<RefreshEndResponseMessage>> task);
    }
}
