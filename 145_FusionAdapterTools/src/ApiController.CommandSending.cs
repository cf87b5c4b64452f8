/*
 * Sends heartbeat, refresh and refresh-end requests through the CADfusion adapter and turns the
 * REST replies into IFusionResponse objects. SendCommand and SendRefreshEnd each convert a command
 * to a message, send it through m_cadfusionAdapter, log the exchange when
 * LogMessageExchangeEnabled is set, and map the reply. The two EnqueueRefreshed methods run
 * SendCommand inside SafelyExecuteServiceMethod, which turns a thrown exception into an error
 * response, so their callers get a result object rather than an exception. RunHeartbeatTest sends
 * one heartbeat and, for subscribers, waits for the callback on a local HTTP listener.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Net;
using System.Linq;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using BELVANIX.REST;
using BELVANIX.REST.Models;
using BELVANIX.Logging;
using BELVANIX.Logging.Types;

using FusionAdapterTools;
using FusionAdapterTools.Models;
using FusionAdapterTools.Services;
using FusionAdapterTools.Utilities;

using BELVANIX.CADfusion.API;
using BELVANIX.CADfusion.API.Models;
using BELVANIX.CADfusion.API.Exceptions;

using FusionResponse = FusionAdapterTools.Models.Response;
using Error = BELVANIX.CADfusion.API.Models.Error;

#endregion

namespace FusionAdapterTools
{
    internal partial class ApiController : IApiController, IHeartbeatService, IRefreshService, IPublishCallService, IPublishUnitService
    {
        #region HeartbeatService

        private async Task RunHeartbeatTest()
        {
            try
            {
                // Prefixing "****" makes the string at least four characters long, so Substring
                // cannot go out of range, and a null secret becomes "****". For example,
                // "abcdef12" becomes "****abcdef12", then "****ef12".
                var secret = "****" + m_secret;
                secret = "****" + secret.Substring(secret.Length - 4);

                // The token is shortened to its last four characters in the same way before it is
                // logged.
                var token = "****" + m_token;
                token = "****" + token.Substring(token.Length - 4);

                Logger.LogTrace("HeartbeatTest: Sending Heartbeat request. Uri: {0} Token: {1} Secret: *****{2}", m_uri, token, secret);

                string callback = null;
                HttpListener preResetCallbackListener = null;

                // Only subscribers get a callback, so only they need a listener on the configured
                // prefixes.
                if (IsSubscriber)
                {
                    callback = "HEARTBEATTEST";

                    preResetCallbackListener = new HttpListener();
                    foreach (var prefix in m_prefixes)
                        preResetCallbackListener.Prefixes.Add(prefix);

                    // The listener is started before SendHeartbeat so the callback cannot arrive
                    // while nothing is listening.
                    preResetCallbackListener.Start();
                }

                var systemStatus = new SystemStatus { IsOnline = true, StatusDescription = "Heartbeat Test" };
                // For non-subscribers the callback stays null and no callback is requested.
                var heartbeatResponse = await SendHeartbeat(systemStatus, callback, null, Logger.NewMessageExchangeReference("Heartbeat test", LogContextType.Startup));

                Logger.LogTrace("HeartbeatTest: Response IsOnline: {0} Status: {1}", heartbeatResponse.IsOnline, heartbeatResponse.StatusDescription);

                if (preResetCallbackListener != null)
                {
                    Logger.LogTrace("Awaiting heartbeat response...");
                    // Waits for the first request on any prefix, with no timeout of its own.
                    var asyncResult = await preResetCallbackListener.GetContextAsync();
                    Logger.LogTrace("Received {0}", asyncResult.Request.Url.LocalPath);
                }
            }
            catch (CADErrorWithHttpStatusCodeException e)
            {
                // The exception's Error may be null, in which case the code is null and the
                // exception message is logged instead.
                var errorCode = e.Error != null ? e.Error.Code : null;
                var errorMessage = e.Error != null ? e.Error.Description : e.Message;
                Logger.LogErrorWithCode(errorCode, "{0} => Exception Receiving Heartbeat response{1}",
                    errorMessage,
                    e.HttpStatusCode.HasValue ? ": Status Code " + e.HttpStatusCode.Value : "");
            }
            catch (Exception e)
            {
                Logger.LogException(e, "Caught Exception Sending Heartbeat request");
            }

            Logger.LogTrace("Exiting in 10 seconds...");
            // This wait runs on every path, whether the heartbeat succeeded or an exception was
            // logged.
            await Task.Delay(MaxPendingMessages);
        }

        #endregion HeartbeatService


        #region RefreshService

        /// <summary>
        /// Runs serviceMethodBody and returns its result. If it throws, the failure is turned into
        /// a FusionResponse carrying the error, and createResultIfErrorFunc builds the result from
        /// it. CADfusion exceptions keep their HTTP status, and any other exception gets
        /// ClientHttpStatusError with no status.
        /// </summary>
        private async Task<TServiceResultType> SafelyExecuteServiceMethod<TServiceResultType>(Func<Task<TServiceResultType>> serviceMethodBody, Func<IFusionResponse, TServiceResultType> createResultIfErrorFunc)
        {
            try
            {
                return await serviceMethodBody();
            }
            catch (CADErrorWithHttpStatusCodeException cAdErrorWithHttpStatusCodeException)
            {
                var response = new FusionResponse();
                // The structured error from the server is used when present, keeping both its code
                // and its description. Otherwise only the exception message is kept, with no code.
                if (cAdErrorWithHttpStatusCodeException.Error != null)
                {
                    response.SetError( 
                        new Error
                            {
                                Description = cAdErrorWithHttpStatusCodeException.Error.Description, 
                                ErrorCode = cAdErrorWithHttpStatusCodeException.Error.Code,
                            }
                    );
                }
                else
                {
                    response.SetError( 
                        new Error
                            {
                                Description = cAdErrorWithHttpStatusCodeException.Message, 
                            }
                    );
                }
                // The status can still be null if the exception carried none.
                response.HttpStatusCode = cAdErrorWithHttpStatusCodeException.HttpStatusCode;
                return createResultIfErrorFunc(response);
            }
            catch (Exception e)
            {
                var response = new FusionResponse();
                response.SetError( 
                    new Error
                        {
                            Description = e.Message,
                            ErrorCode = FusionResponseErrors.ClientHttpStatusError.ErrorCode(), 
                        }
                );
                // The http status code is truly unknown at this point.
                response.HttpStatusCode = null;
                return createResultIfErrorFunc(response);
            }
        }

        /// <summary>
        /// The adapter is asked to parse the reply as T, and the response body and status are
        /// included in the log entry.
        /// </summary>
        private async Task<IFusionResponse> SendCommand<T>(IFusionCommand command) where T : CADfusionMessage
        {
            BELVANIX.REST.Response<T> restResponse;
            restResponse = await m_cadfusionAdapter.SendCADfusionMessage<T>(command.ToMessage());
             
            if (LogMessageExchangeEnabled)
            {
                // A missing HTTP status is logged as 0.
                Logger.LogHttpTransmission(command.Reference, TransmissionDirection.ToCFNG, restResponse.SentContent, null, null, restResponse.Content, 0L, restResponse.HttpStatusCode.GetValueOrDefault(), restResponse.HttpStatusText);
            }

            IFusionResponse fusionResponse;
            fusionResponse = restResponse.ToResponse<T>();
        
            return fusionResponse;
        }

        /// <summary>
        /// This path uses the adapter's dedicated RefreshEnd call rather than the generic send.
        /// </summary>
        private async Task<IFusionResponse> SendRefreshEnd(FusionRefreshEndCommand command)
        {
            BELVANIX.REST.Response<RefreshEndResponseMessage> refreshEndResponse;
            refreshEndResponse = await m_cadfusionAdapter.RefreshEnd(command.ToMessage() as RefreshEndMessage);

            if (LogMessageExchangeEnabled)
            {
                // Only the sent content is logged here. The response content, status and status
                // text are passed as null or 0.
                Logger.LogHttpTransmission(command.Reference, TransmissionDirection.ToCFNG, refreshEndResponse.SentContent, null, null, null, 0L, 0, null);
            }

            IFusionResponse response;
            response = refreshEndResponse.ToResponse<RefreshEndResponseMessage>();
        
            return response;
        }
        #endregion RefreshService

        #region PublishCallService
        async Task<CallUpdateResponse> IRefreshService.EnqueueRefreshedCall(Call call, string refreshId, MessageExchangeReference reference)
        {
            // On failure the caller receives a CallUpdateResponse holding the error response and a
            // null call update.
            var result = await SafelyExecuteServiceMethod(
                async () =>
                {
                    IFusionResponse fusionResponse = await SendCommand<CompositeResponseMessage>(FusionCommands.RefreshCommand(refreshId, reference, Logger).WithCall(call));
                    // Picks the first update whose call CadId equals this call's CadId. The result
                    // is null when no update matches or when the call has no Id.
                    CallUpdateResponse callClaimResponse = fusionResponse.CallUpdates.FirstOrDefault(r => r != null && r.Call != null && r.Call.CallId != null && call.Id != null && r.Call.CallId.CadId == call.Id.CadId);

                    return new CallUpdateResponse(fusionResponse, callClaimResponse);
                },
                (response) => new CallUpdateResponse(response, null));
            return result;
        }
        #endregion PublishCallService

        #region PublishUnitService
        async Task<UnitUpdateResponse> IRefreshService.EnqueueRefreshedUnit(Unit unit, string refreshId, MessageExchangeReference reference)
        {
            // This mirrors EnqueueRefreshedCall for units, and on failure the unit update is null.
            var result = await SafelyExecuteServiceMethod(
                async () =>
                {
                    IFusionResponse fusionResponse = await SendCommand<CompositeResponseMessage>(FusionCommands.RefreshCommand(refreshId, reference, Logger).WithUnit(unit));
                    // The match is by unit CadId. Entries with null units or ids are skipped, and
                    // the result is null if nothing matches.
                    UnitUpdateResponse claimResponse = fusionResponse.UnitUpdates.FirstOrDefault(r => r != null && r.Unit != null && r.Unit.UnitId != null && unit.Id != null && r.Unit.UnitId.CadId == unit.Id.CadId);

                    return new UnitUpdateResponse(fusionResponse, claimResponse);
                },
                (response) => new UnitUpdateResponse(response, null));
            return result;
        }
        #endregion PublishUnitService
    }
}
