/*
 * Implements the controller's call, unit and refresh publishing operations by sending commands
 * through the CAD fusion layer and wrapping each result in a typed response. Every method passes
 * its work to SafelyExecuteServiceMethod as two lambdas. The first is the async body. The second
 * builds the same response type from an IFusionResponse, with no matched update. The update
 * methods send a command with SendCommand and then pick, from the returned updates, the entry
 * whose CAD id matches the record that was sent. The refresh methods convert calls and units to
 * CAD forms before sending, and a separate refresh end command closes a refresh identified by its
 * id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using BELVANIX.CADfusion.API.Models;

using BELVANIX.Logging;

using BELVANIX.REST.Models;

using FusionAdapterTools.AdapterInterfaces;
using FusionAdapterTools.Models;
using FusionAdapterTools.Services;
using FusionAdapterTools.Utilities;

namespace FusionAdapterTools
{
    internal partial class ApiController : IApiController, IHeartbeatService, IRefreshService, IPublishCallService,
                                   IPublishUnitService, IResourceRequestService, ICallTransferService, IPublishNonIncidentService,
                                   IIncidentReportService, IPublishErrorService, IListen
    {
        /// <summary>
        /// Publishes a full call record by attaching it to an UpdateRecordCommand, so the
        /// response's call updates are searched for the same call.
        /// </summary>
        async Task<CallUpdateResponse> IPublishCallService.UpdateCall(Call call, MessageExchangeReference reference)
        {
            return await SafelyExecuteServiceMethod(
                       async () =>
                           {
                               IFusionResponse response =
                                   await SendCommand<CompositeResponseMessage>(
                                       FusionCommands.UpdateRecordCommand(reference, Logger).WithCall(call));

                               // Takes the first update whose CallId.CadId equals the sent call's
                               // CadId; the null checks skip incomplete entries rather than
                               // throwing. If updates for ids "Y" and "X" come back and
                               // call.Id.CadId is "X", the "X" entry is chosen. A null call.Id
                               // matches nothing, so callUpdate becomes null.
                               CallUpdateResponse callUpdate =
                                   response.CallUpdates.FirstOrDefault(
                                       r =>
                                       (r != null) && (r.Call != null) && (r.Call.CallId != null)
                                       && (call.Id != null)
                                       && (r.Call.CallId.CadId == call.Id.CadId));

                               // The whole fusion response is kept alongside the matched update,
                               // which may be null when no entry matched.
                               return new CallUpdateResponse(response, callUpdate);
                           },
                       response => new CallUpdateResponse(response, null));
        }

        /// <summary>
        /// Overload for a partial CallUpdate: it uses UpdateCommand with WithCallUpdate instead of
        /// a record command, and matches on callUpdate.CallId rather than a call's Id.
        /// </summary>
        async Task<CallUpdateResponse> IPublishCallService.UpdateCall(CallUpdate callUpdate, MessageExchangeReference reference)
        {
            return await SafelyExecuteServiceMethod(
                       async () =>
                           {
                               IFusionResponse response =
                                   await SendCommand<CompositeResponseMessage>(
                                       FusionCommands.UpdateCommand(reference, Logger).WithCallUpdate(callUpdate));

                               CallUpdateResponse retrievedCallUpdate =
                                   response.CallUpdates.FirstOrDefault(
                                       r =>
                                       (r != null) && (r.Call != null) && (r.Call.CallId != null)
                                       && (callUpdate.CallId != null)
                                       && (r.Call.CallId.CadId == callUpdate.CallId.CadId));

                               return new CallUpdateResponse(response, retrievedCallUpdate);
                           },
                       response => new CallUpdateResponse(response, null));
        }

        async Task<RefreshEndResponse> IRefreshService.EnqueueRefresh(List<Call> calls, List<Unit> units, MessageExchangeReference reference)
        {
            return await SafelyExecuteServiceMethod(
                       async () =>
                           {
                               // Null lists become empty lists so the Select calls below cannot
                               // throw; an empty refresh is still sent.
                               calls = calls ?? new List<Call>();
                               units = units ?? new List<Unit>();

                               // Unlike the update methods, this goes straight to the adapter's
                               // SendRefresh with CAD-converted lists and turns the adapter's
                               // result into an IFusionResponse through ToResponse.
                               IFusionResponse response =
                                   (await
                                    m_cadfusionAdapter.SendRefresh(
                                        calls.Select(call => call.ToCADCallFromCall()).ToList(),
                                        units.Select(unit => unit.ToCADUnitFromUnit()).ToList(), reference))
                                       .ToResponse();

                               return new RefreshEndResponse(response);
                           },
                       response => new RefreshEndResponse(response));
        }

        /// <summary>
        /// refreshId is passed unchanged into RefreshEndCommand and sent through SendRefreshEnd,
        /// not SendCommand.
        /// </summary>
        async Task<RefreshEndResponse> IRefreshService.EnqueueRefreshEnd(string refreshId, MessageExchangeReference reference)
        {
            return await SafelyExecuteServiceMethod(
                       async () =>
                           {
                               IFusionResponse response = await SendRefreshEnd(
                                                              FusionCommands.RefreshEndCommand(refreshId, reference, Logger));

                               return new RefreshEndResponse(response);
                           },
                       response => new RefreshEndResponse(response));
        }

        /// <summary>
        /// Publishes a unit record the same way UpdateCall publishes a call, attaching it to an
        /// UpdateRecordCommand.
        /// </summary>
        async Task<UnitUpdateResponse> IPublishUnitService.UpdateUnit(Unit unit, MessageExchangeReference reference)
        {
            return await SafelyExecuteServiceMethod(
                       async () =>
                           {
                               IFusionResponse response =
                                   await SendCommand<CompositeResponseMessage>(
                                       FusionCommands.UpdateRecordCommand(reference, Logger).WithUnit(unit));

                               // Matches on UnitId.CadId against unit.Id.CadId; a null unit.Id or
                               // a missing match leaves unitUpdate null, and with duplicate ids
                               // the first entry wins.
                               UnitUpdateResponse unitUpdate =
                                   response.UnitUpdates.FirstOrDefault(
                                       u =>
                                       (u != null) && (u.Unit != null) && (u.Unit.UnitId != null) && (unit.Id != null)
                                       && (u.Unit.UnitId.CadId == unit.Id.CadId));

                               return new UnitUpdateResponse(response, unitUpdate);
                           },
                       response => new UnitUpdateResponse(response, null));
        }
    }
}
