using BELVANIX.CADfusion.API.Models;
using BELVANIX.Logging;
using BELVANIX.REST.Models;
using FusionAdapterTools.AdapterInterfaces;
using FusionAdapterTools.Models;
using FusionAdapterTools.Services;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace FusionAdapterTools
{
    /// <summary>
    /// The application interface
    /// </summary>
    partial class ApiController : IApiController, IHeartbeatService,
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

        /// <summary>
        /// Transfers the call.
        /// </summary>
        /// <param name="transfer">The transfer.</param>
        /// <param name="reference">The reference.</param>
        /// <returns>Task&lt;CallTransferResponse&gt;.</returns>
        public async Task<CallTransferResponse> TransferCall(OutgoingCallTransfer transfer, MessageExchangeReference reference)
        {
            // The second delegate builds the reply from the response it is handed, with no
            // matching entry, when sending fails.
            return await SafelyExecuteServiceMethod(async () => {
                // sends call transfer command
                var response = await SendCommand<UpdateCallResponseMessage>(FusionCommands.CallTransferCommand(transfer, reference, Logger));

                // find the corresponding response since they go out synchronously from the CAD
                var messageResponse = response.CallTransfers.FirstOrDefault(r => r != null && r.CallId != null && transfer != null && transfer.SourceCall != null && r.CallId.CadId == transfer.SourceCall.CadId);

                // messageResponse may be null when no entry matched; CallTransferResponse must
                // accept that, as the fallback passes null too.
                return new CallTransferResponse(response, messageResponse);
            }, response => { return new CallTransferResponse(response, null); });
        }

        /// <summary>
        /// Sends the non incident.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="reference">The reference.</param>
        /// <returns>Task&lt;FusionNonIncidentMessageResponse&gt;.</returns>
        public async Task<FusionNonIncidentMessageResponse> SendNonIncidentMessage(FusionNonIncidentMessage message, MessageExchangeReference reference)
        {
            return await SafelyExecuteServiceMethod(async () => {
                // sends non-incident command
                var response = await SendCommand<NonIncidentMessageResponseMessage>(FusionCommands.NonIncidentCommand(message, reference, Logger));

                // find the corresponding response, since they go out synchronously from the CAD
                var messageResponse = response.NonIncidentResponses.FirstOrDefault(r => r != null && r.NonIncidentMessage != null);

                return new FusionNonIncidentMessageResponse(response, messageResponse);

            }, response => { return new FusionNonIncidentMessageResponse(response, null); });
        }

        /// <summary>
        /// Sends the error.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="reference">The reference.</param>
        /// <returns>Task&lt;FusionErrorResponseMessage&gt;.</returns>
        public async Task<FusionErrorResponseMessage> SendErrorMessage(FusionErrorMessage message, MessageExchangeReference reference)
        {
            return await SafelyExecuteServiceMethod(async () => {
                    var response = await SendCommand<CADErrorResponseMessage>(FusionCommands.ErrorCommand(message, reference, Logger));
                    // Any non-null error entry counts as the reply; with none, messageResponse is
                    // null.
                    var messageResponse = response.ErrorResponses.FirstOrDefault(r => (r != null));
                    return new FusionErrorResponseMessage(response, messageResponse);

                }, response => {
                    // The fallback keeps the given response but never a matched error entry.
                    return new FusionErrorResponseMessage(response, null);
                });
            
        }

        /// <summary>
        /// Gets the incident report.
        /// </summary>
        /// <returns>Task&lt;FusionIncidentReportResponse&gt;.</returns>
        /// <param name="cadId">The CAD identifier of the incident.</param>
        /// <param name="reference">The reference.</param>
        public async Task<FusionIncidentReportResponse> GetIncidentReport(string cadId, MessageExchangeReference reference)
        {
            return await SafelyExecuteServiceMethod(async () => {
            
                // sends the incident report request message
                var response = await SendCommand<QueryReportResponseMessage>(FusionCommands.IncidentReportCommand(cadId, reference, Logger));

                // find the corresponding response, since they go out synchronously from the CAD
                var messageResponse = response.IncidentReportResponses.FirstOrDefault(r => (r != null && r.IncidentReport != null));
                return new FusionIncidentReportResponse(response, messageResponse);
            }, response => { return new FusionIncidentReportResponse(response, null); });          
        }
    }
}
