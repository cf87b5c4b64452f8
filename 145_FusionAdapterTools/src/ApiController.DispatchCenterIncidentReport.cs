/*
 * Requests an incident report for one call from a dispatch center by sending a query command and
 * wrapping the reply in a FusionIncidentReportResponse, with the work run through
 * SafelyExecuteServiceMethod.
 */
using System;
using BELVANIX.CADfusion.API;
using BELVANIX.CADfusion.API.Models;
using BELVANIX.Logging;
using BELVANIX.REST.Models;
using FusionAdapterTools.AdapterInterfaces;
using FusionAdapterTools.Models;
using System.Collections.Concurrent;
using Connection = BELVANIX.CADfusion.API.Connection;
using FusionAdapterTools.Services;
using System.Threading.Tasks;
using System.Linq;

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
        #region IIncidentReportServices

        public async Task<FusionIncidentReportResponse> GetIncidentReport(string callNumber, string dispatchCenter, MessageExchangeReference reference)
        {
            // The second delegate builds a response with no report from the value that
            // SafelyExecuteServiceMethod hands it.
            return await SafelyExecuteServiceMethod<FusionIncidentReportResponse>(
                    async () =>
                    {
                        // The command is built with the controller's Logger, which
                        // FusionCommandBase requires to be non-null, and the reply is awaited as a
                        // QueryReportResponseMessage.
                        var response = await SendCommand<QueryReportResponseMessage>(FusionCommands.IncidentReportCommand(callNumber, dispatchCenter, reference, Logger));

                        var incidentReportResponseMessages = response.IncidentReportResponses;
                        // Takes the first entry that exists and carries a report; if none does,
                        // null is passed on, so the result holds the raw response but no report.
                        var incidentReportResponseMessage = incidentReportResponseMessages
                                                                .FirstOrDefault(messageResponse => messageResponse != null && messageResponse.IncidentReport != null);
                        var incidentReportResponse = new FusionIncidentReportResponse(response, incidentReportResponseMessage);

                        return incidentReportResponse;
                    },
                    messageResponse => new FusionIncidentReportResponse(messageResponse, null));
        }

        #endregion
    }
}
