/*
 * Declares the adapter's contract for sending CADfusion messages. On top of the IPusher update and
 * refresh sends it inherits, it offers a generic send and typed helpers for calls, errors,
 * resource requests, refresh end, transfers, composite batches and heartbeats. Each returns a task
 * of a Response wrapping the matching reply type.
 */
using BELVANIX.CADfusion.API.Models;
using BELVANIX.CADfusion.API.Patterns;
using BELVANIX.REST;
using BELVANIX.REST.Models;
using BELVANIX.REST.Utility;
using System.Data.Common;
using System.Threading.Tasks;

namespace BELVANIX.CADfusion.API.Connection
{
    public interface ICADfusionAdapter : IPusher, ICanLogMessage
    {
        Task<Response<CADfusionMessage>> SendCADfusionMessage(CADfusionMessage message);
        Task<Response<T>> SendCADfusionMessage<T>(CADfusionMessage message) where T : CADfusionMessage;

        Task<Response<CreateCallResponseMessage>> CreateCall(CADCall call);
        Task<Response<CADErrorResponseMessage>> CADError(string code, string description, CompositeMessage message);
        Task<Response<ResourceRequestMessage>> RequestResource(ResourceRequest request);
        Task<Response<ResourceRequestResponseMessage>> RespondToResourceRequest(ResourceRequest request);
        Task<Response<RefreshEndResponseMessage>> RefreshEnd(string refreshId);
        /// <summary>
        /// RefreshEnd overload that takes a whole RefreshEndMessage rather than just its refresh
        /// id; both give the same response type.
        /// </summary>
        Task<Response<RefreshEndResponseMessage>> RefreshEnd(RefreshEndMessage refreshEndMessage);
        Task<Response<TransferCallResponseMessage>> TransferCall(TransferCallMessage message);
        Task<Response<CompositeResponseMessage>> CompositeRequest(CADfusionMessage[] messages);
        Task<Response<HeartbeatResponse>> SendHeartbeat(HeartbeatMessage message);
    }
}
