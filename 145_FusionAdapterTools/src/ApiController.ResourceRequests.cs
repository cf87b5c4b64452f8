/*
 * Sends resource-request commands (make, cancel, grant, deny) and turns each reply into a typed
 * result. Every method builds its command through FusionCommands from the request, the exchange
 * reference and the Logger. It then awaits SendCommand for a ResourceRequestResponseMessage and
 * pairs that raw message with one entry chosen from it. Each call runs inside
 * SafelyExecuteServiceMethod, which also gets a fallback delegate that builds the same result type
 * with a null entry. Cancel, grant and deny are explicit interface implementations, so callers can
 * reach them only through IResourceRequestService.
 */
using BELVANIX.CADfusion.API.Models;
using BELVANIX.REST;
using BELVANIX.REST.Models;
using FusionAdapterTools.AdapterInterfaces;
using FusionAdapterTools.Models;
using FusionAdapterTools.Services;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace FusionAdapterTools
{
    internal partial class ApiController : IApiController,
        IHeartbeatService,
        IRefreshService,
        IPublishCallService,
        IPublishUnitService,
        IResourceRequestService,
        ICallTransferService,
        IPublishNonIncidentService,
        IIncidentReportService,
        IPublishErrorService,
        IListen
    {
        #region services

        #region Heart Beat


        #endregion

        #region Refresh


        #endregion

        #region Publish Call


        #endregion

        #region Publish Unit


        #endregion

        #region Resource Request

        /// <summary>
        /// Unlike the other three methods, this one reads ResourceRequestMessageResponses rather
        /// than ResourceRequestResponseMessageResponses, and it does not match entries by request
        /// id.
        /// </summary>
        public async Task<ResourceRequestMessageResponse> MakeResourceRequest(OutgoingCapabilityRequest request, MessageExchangeReference reference)
            => await SafelyExecuteServiceMethod(
                async () =>
                {
                    var response = await SendCommand<ResourceRequestResponseMessage>(
                            FusionCommands.ResourceRequestCommand(request, reference, Logger));

                    // Takes the first entry whichever request it belongs to; an empty collection
                    // gives a null entry, while the whole response is still returned.
                    return new ResourceRequestMessageResponse(response, response.ResourceRequestMessageResponses.FirstOrDefault());
                },
                response => new ResourceRequestMessageResponse(response, null));

        async Task<ResourceRequestCancelResponse> IResourceRequestService.CancelRequest(ResourceRequestResponse request, MessageExchangeReference reference)
            => await SafelyExecuteServiceMethod(
                async () =>
                {
                    var response = await SendCommand<ResourceRequestResponseMessage>(
                        FusionCommands.CancelResourceRequestCommand(request, reference, Logger));

                    // Picks the entry whose RequestId.CadId equals the cancelled request's. For
                    // example, with entries carrying CadIds B then A and a request with CadId A,
                    // the second entry is returned. If the request, its RequestId, or an entry's
                    // RequestId is null, no entry can match, so the result holds a null entry.
                    return new ResourceRequestCancelResponse(
                        response,
                        response.ResourceRequestResponseMessageResponses.FirstOrDefault(
                            messageResponse => messageResponse != null &&
                                messageResponse.RequestId != null &&
                                request != null &&
                                request.RequestId != null &&
                                messageResponse.RequestId.CadId == request.RequestId.CadId));
                },
                response => new ResourceRequestCancelResponse(response, null));

        async Task<ResourceRequestGrantResponse> IResourceRequestService.GrantRequest(ResourceRequestGrant request, MessageExchangeReference reference)
                => await SafelyExecuteServiceMethod(
                async () =>
                {
                    var response = await SendCommand<ResourceRequestResponseMessage>(
                        FusionCommands.GrantResourceRequestCommand(request, reference, Logger));

                    // Uses the same CadId match as the cancel path, so a grant reply listing
                    // several requests is narrowed to the one being granted.
                    return new ResourceRequestGrantResponse(
                        response,
                        response.ResourceRequestResponseMessageResponses.FirstOrDefault(
                            messageResponse => messageResponse != null &&
                                messageResponse.RequestId != null &&
                                request != null &&
                                request.RequestId != null &&
                                messageResponse.RequestId.CadId == request.RequestId.CadId));
                },
                response => new ResourceRequestGrantResponse(response, null));

        async Task<ResourceRequestDenyResponse> IResourceRequestService.DenyRequest(ResourceRequestResponse request, MessageExchangeReference reference)
                => await SafelyExecuteServiceMethod(
                async () =>
                {
                    var response = await SendCommand<ResourceRequestResponseMessage>(
                        FusionCommands.DenyResourceRequestCommand(request, reference, Logger));

                    // Uses the same matching as cancel and grant; a reply with no entry for this
                    // CadId gives a null entry rather than an error.
                    return new ResourceRequestDenyResponse(
                        response,
                        response.ResourceRequestResponseMessageResponses.FirstOrDefault(
                            messageResponse => messageResponse != null &&
                                messageResponse.RequestId != null &&
                                request != null &&
                                request.RequestId != null &&
                                messageResponse.RequestId.CadId == request.RequestId.CadId));
                },
                response => new ResourceRequestDenyResponse(response, null));

        #endregion

        #region Call Transfer


        #endregion

        #region Publish Non Incident


        #endregion

        #region Incident Report


        #endregion

        #region Publish Adapter Error


        #endregion

        #endregion
    }
}
