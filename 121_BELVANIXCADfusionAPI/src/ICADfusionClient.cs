/*
 * Full client contract for CADfusion. Beyond the low-level senders of ISendMessageClient, it
 * exposes the REST client and product identity, along with typed send methods for calls, units,
 * resource requests, non-incident messages, errors, refresh end, transfers and composite batches.
 * Message handling is offered two ways: settable async Func properties that return a result
 * object, and ordinary events for notices, code requests, HTTP errors, unhandled messages and end
 * events.
 */
using BELVANIX.CADfusion.API.Connection;
using BELVANIX.CADfusion.API.Models;
using BELVANIX.REST;
using System;
using System.Threading.Tasks;

namespace BELVANIX.CADfusion.API
{
    public interface ICADfusionClient : ISendMessageClient, ICanLogMessage
    {
        /// <summary>
        /// The REST-layer IClient this client holds.
        /// </summary>
        IClient Client { get; }
        string ProductName { get; }
        string ProductVersion { get; }

        /// <summary>
        /// Async handler slots: each takes the event arguments and returns a task of the object
        /// produced, for example a CADCall for CallEventArgs.
        /// </summary>
        Func<CallEventArgs, Task<CADCall>> OnCreateCallAsync { get; set; }
        Func<CallEventArgs, Task<CADCall>> OnUpdateCallAsync { get; set; }
        Func<UnitEventArgs, Task<CADUnit>> OnUpdateUnitAsync { get; set; }
        Func<ResourceRequestEventArgs, Task<ResourceRequest>> OnResourceRequestAsync { get; set; }
        Func<InteropEventArgs, Task<InteropReport>> OnInteropAsync { get; set; }
        Func<ResourceRequestResponseEventArgs, Task<ResourceRequest>> OnResourceRequestResponseAsync { get; set; }
        Func<NonIncidentEventArgs, Task<NonIncidentMessage>> OnNonIncidentMessageAsync { get; set; }
        Func<NonIncidentEventArgs, Task<NonIncidentNotificationMessage>> OnNonIncidentNotificationMessageAsync { get; set; }

        /// <summary>
        /// Event counterparts of the async handlers, raised without a return value.
        /// </summary>
        event EventHandler<NonIncidentEventArgs> OnNonIncidentMessage;
        event EventHandler<NonIncidentEventArgs> OnNonIncidentNotificationMessage;
        event EventHandler<EventArgs> OnStartup;
        event EventHandler<CallEventArgs> OnCreateCall;
        event EventHandler<CallEventArgs> OnUpdateCall;
        event EventHandler<UnitEventArgs> OnUpdateUnit;
        event EventHandler<ResourceRequestEventArgs> OnResourceRequest;
        event EventHandler<InteropEventArgs> OnInterop;
        event EventHandler<ResourceRequestResponseEventArgs> OnResourceRequestResponse;
        /// <summary>
        /// Surfaces HTTP request exceptions as ExceptionEventArgs.
        /// </summary>
        event EventHandler<ExceptionEventArgs> OnHttpRequestException;
        event EventHandler<CompositeEventArgs> OnComposite;
        event EventHandler<HttpRequestEventArgs> OnUnhandledMessage;

        /// <summary>
        /// One event per code table that can be requested (unit status, call nature, city,
        /// disposition, call priority, response area and agency), all sharing
        /// RequestCodesEventArgs.
        /// </summary>
        event EventHandler<RequestCodesEventArgs> OnCodesRequestUnitStatus;
        event EventHandler<RequestCodesEventArgs> OnCodesRequestCallNature;
        event EventHandler<RequestCodesEventArgs> OnCodesRequestCity;
        event EventHandler<RequestCodesEventArgs> OnCodesRequestDisposition;
        event EventHandler<RequestCodesEventArgs> OnCodesRequestCallPriority;
        event EventHandler<RequestCodesEventArgs> OnCodesRequestResponseArea;
        event EventHandler<RequestCodesEventArgs> OnCodesRequestAgency;

        event EventHandler<EndEventArgs> OnEndEvent;

        /// <summary>
        /// conversation, sequence and refreshId all default to null, so the same method serves
        /// ordinary updates and messages tagged as part of a refresh.
        /// </summary>
        Task<Response<UpdateCallResponseMessage>> UpdateCall(CADCall call, string conversation = null, long? sequence = null, string refreshId = null);
        Task<Response<CreateCallResponseMessage>> CreateCall(CADCall call, string conversation = null, long? sequence = null, string refreshId = null);
        Task<Response<UpdateUnitResponseMessage>> UpdateUnit(CADUnit unit, string conversation = null, long? sequence = null, string refreshId = null);
        Task<Response<CADErrorResponseMessage>> CADError(string code, string description, CompositeMessage message);
        /// <summary>
        /// Both resource-request methods return ResourceRequestResponseMessage and take only an
        /// optional conversation besides the request.
        /// </summary>
        Task<Response<ResourceRequestResponseMessage>> RequestResource(ResourceRequest request, string conversation = null);
        Task<Response<ResourceRequestResponseMessage>> RespondToResourceRequest(ResourceRequest request, string conversation = null);
        Task<Response<NonIncidentMessageResponseMessage>> SendNonIncidentMessage(NonIncidentMessage message);
        Task<Response<NonIncidentNotificationResponseMessage>> SendNonIncidentNotificationMessage(NonIncidentNotificationMessage message);

        /// <summary>
        /// Asynchronous and blocking forms of refresh end, taking the refresh id and an optional
        /// conversation.
        /// </summary>
        Task<Response<RefreshEndResponseMessage>> RefreshEnd(string refreshId, string conversation = null);
        Response<RefreshEndResponseMessage> RefreshEndSynchronously(string refreshId, string conversation = null);
        /// <summary>
        /// Unlike the adapter's TransferCall, the reply here is typed as UpdateCallResponseMessage.
        /// </summary>
        Task<Response<UpdateCallResponseMessage>> TransferCall(TransferCallMessage message);
        /// <summary>
        /// Sends several messages as one composite request, with an optional conversation.
        /// </summary>
        Task<Response<CompositeResponseMessage>> CompositeRequest(CADfusionMessage[] messages, string conversation = null);
    }
}
