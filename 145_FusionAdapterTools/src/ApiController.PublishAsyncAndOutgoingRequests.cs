/*
 * Publishes call, unit, unit-update and resource-request messages to the Fusion platform, and
 * answers heartbeat solicitations, for the partial ApiController. Each publish method builds a
 * command with FusionCommands, sends it with SendCommand and awaits the typed reply. It then picks
 * the single reply entry whose CadId matches the outgoing item. All of this runs inside
 * SafelyExecuteServiceMethod, which also receives a second delegate that wraps a response with no
 * matched entry. The heartbeat path polls the vendor adapter for status and only replies when it
 * gets one.
 */
using BELVANIX.CADfusion.API.Models;
using BELVANIX.Logging;
using BELVANIX.REST.Models;
using FusionAdapterTools.Models;
using FusionAdapterTools.AdapterInterfaces;
using FusionAdapterTools.Services;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace FusionAdapterTools
{
    partial class ApiController : IApiController, IHeartbeatService, IRefreshService, IPublishCallService,
                          IPublishUnitService, IResourceRequestService, ICallTransferService,
                          IPublishNonIncidentService, IIncidentReportService, IPublishErrorService, IListen
    {
        public async Task<CallUpdateResponse> PublishCallAsync(CallUpdate callUpdate, MessageExchangeReference reference)
        {
            // The second delegate is handed a response by SafelyExecuteServiceMethod and wraps it
            // with a null matched entry, so that path still yields a CallUpdateResponse.
            var callUpdateResponse = await SafelyExecuteServiceMethod(async () => {
                // UpdateCommand carries the call update, and the platform answers with a composite
                // message that may hold entries for several calls.
                var compositeResponseMessage = await SendCommand<CompositeResponseMessage>(FusionCommands.UpdateCommand(reference, Logger).WithCallUpdate(callUpdate));
                var response = compositeResponseMessage;
                // The reply entry is matched by CadId, as in PublishUnitAsync.
                var responseUpdate = response.CallUpdates.FirstOrDefault(r => r != null && r.Call != null && r.Call.CallId != null && callUpdate.CallId != null && r.Call.CallId.CadId == callUpdate.CallId.CadId);
                return new CallUpdateResponse(response, responseUpdate);
            }, response => new CallUpdateResponse(response, null));

            return callUpdateResponse;
        }

        public async Task<UnitUpdateResponse> PublishUnitAsync(Unit unit, MessageExchangeReference reference)
        {
            var unitUpdateResponse = await SafelyExecuteServiceMethod(async () =>
            {
                var compositeResponseMessage = await SendCommand<CompositeResponseMessage>(FusionCommands.UpdateRecordCommand(reference, Logger).WithUnit(unit));
                var response = compositeResponseMessage;
                // FirstOrDefault yields null when nothing matches or either id is null; with
                // replies whose CadIds are 7 and 5, a unit with CadId 5 takes the second.
                var unitUpdate = response.UnitUpdates.FirstOrDefault(r => r != null && r.Unit != null && r.Unit.UnitId != null && unit.Id != null && r.Unit.UnitId.CadId == unit.Id.CadId);
                return new UnitUpdateResponse(response, unitUpdate);
            }, response => new UnitUpdateResponse(response, null));

            return unitUpdateResponse;
        }

        /// <summary>
        /// Unlike PublishUnitAsync, this sends UpdateCommand with a UnitUpdate and matches on
        /// UnitUpdate.UnitId rather than Unit.Id.
        /// </summary>
        async Task<UnitUpdateResponse> IPublishUnitService.UpdateUnit(UnitUpdate unitUpdate, MessageExchangeReference reference)
        {
            var unitUpdateResponse = await SafelyExecuteServiceMethod(async () =>
            {
                // Reply entries are read from UnitUpdates, matched against the id carried in the
                // update.
                var compositeResponseMessage = await SendCommand<CompositeResponseMessage>(FusionCommands.UpdateCommand(reference, Logger).WithUnitUpdate(unitUpdate));
                var response = compositeResponseMessage;
                var responseUpdate = response.UnitUpdates.FirstOrDefault(r => r != null && r.Unit != null && r.Unit.UnitId != null && unitUpdate.UnitId != null && r.Unit.UnitId.CadId == unitUpdate.UnitId.CadId);
                return new UnitUpdateResponse(response, responseUpdate);
            }, response => new UnitUpdateResponse(response, null));

            return unitUpdateResponse;
        }

        /// <summary>
        /// Unit and capability requests share one ResourceRequestCommand call and are matched back
        /// by RequestId.CadId rather than by a unit or call id.
        /// </summary>
        async Task<ResourceRequestMessageResponse> IResourceRequestService.RequestUnit(OutgoingUnitRequest request, MessageExchangeReference reference)
        {
            var resourceRequestMessageResponse = await SafelyExecuteServiceMethod(async () =>
            {
                var compositeResponseMessage = await SendCommand<ResourceRequestResponseMessage>(FusionCommands.ResourceRequestCommand(request, reference, Logger));
                var response = compositeResponseMessage;
                // The request null check sits inside the predicate, so a null request never
                // matches and the matched entry is null.
                var messageResponse = response.ResourceRequestMessageResponses.FirstOrDefault(r => r != null && r.RequestId != null && request != null && request.RequestId != null && r.RequestId.CadId == request.RequestId.CadId);
                return new ResourceRequestMessageResponse(response, messageResponse);
            }, response => new ResourceRequestMessageResponse(response, null));

            return resourceRequestMessageResponse;
        }

        /// <summary>
        /// Same flow as RequestUnit, but for a capability request.
        /// </summary>
        async Task<ResourceRequestMessageResponse> IResourceRequestService.RequestCapability(OutgoingCapabilityRequest request, MessageExchangeReference reference)
        {
            var resourceRequestMessageResponse = await SafelyExecuteServiceMethod(async () =>
            {
                var compositeResponseMessage = await SendCommand<ResourceRequestResponseMessage>(FusionCommands.ResourceRequestCommand(request, reference, Logger));
                var response = compositeResponseMessage;
                var messageResponse = response.ResourceRequestMessageResponses.FirstOrDefault(r => r != null && r.RequestId != null && request != null && request.RequestId != null && r.RequestId.CadId == request.RequestId.CadId);
                return new ResourceRequestMessageResponse(response, messageResponse);
            }, response => new ResourceRequestMessageResponse(response, null));

            return resourceRequestMessageResponse;
        }

        /// <summary>
        /// requestToken is passed through to SendHeartbeat so the reply can be tied to the
        /// solicitation.
        /// </summary>
        private async Task SolicitHeartbeatAsync(string requestToken)
        {
            // Adapters that do not implement IPollSystemStatus get no heartbeat reply at all.
            if (this.m_vendorAdapter is IPollSystemStatus pollSystemStatusHandler)
            {
                // The reference is created before polling so the poll and the heartbeat share one
                // logged exchange.
                var reference = Logger.NewMessageExchangeReference("Solicit Heartbeat", LogContextType.UpdateFromFusionPLATFORM);
                var systemStatus = await pollSystemStatusHandler.PollSystemStatus(reference);
                // A null status means no heartbeat is sent for this solicitation.
                if (systemStatus != null)
                {
                    SendHeartbeat(systemStatus, null, requestToken, reference);
                }
            }
        }
    }
}
