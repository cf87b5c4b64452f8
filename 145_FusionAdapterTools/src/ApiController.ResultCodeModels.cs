/*
 * Bridges two directions of traffic through the single vendor adapter held in m_vendorAdapter.
 * Events from the CADfusion client (unit and call updates, call creation, resource requests and
 * their responses) enter through the CadfusionClientOnOn* handlers. Each handler calls a
 * Run*ThroughVendorAdapter method that casts the adapter to the matching capability interface,
 * catches any exception and returns a result, which the handler also stores on the event args.
 * Service methods called from the ISC side wrap their body in SafelyExecuteServiceMethod, which
 * turns an exception into a typed error response through a per-call factory. The path taken is
 * chosen at run time by testing which interfaces the adapter implements, and subscriber mode comes
 * from the ApiControllerIsSubscriber app setting or the IsSubscriber property.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using BELVANIX.CADfusion.API;
using BELVANIX.CADfusion.API.Models;
using BELVANIX.Logging;
using BELVANIX.REST;
using BELVANIX.REST.Models;
using FusionAdapterTools.AdapterInterfaces;
using FusionAdapterTools.Models;
using FusionAdapterTools.Services;
using Newtonsoft.Json;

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
        // This is the interface that the CADfusion C# SDK uses. All messages are routed through here with
        // Man In the Middle triggers 
        #region Message directed to the vendor

        private async Task<CADUnit> CadfusionClientOnOnUpdateUnit(UnitEventArgs unitEventArgs)
        {
            // The message supplied with the event goes straight to the vendor path. The same
            // CADUnit instance is written to unitEventArgs.CADUnitResult and also returned, so a
            // reader of either sees the vendor outcome or the failure-marked echo.
            var message = unitEventArgs.Message;
            var response = await RunUpdateUnitThroughVendorAdapter(message);

            unitEventArgs.CADUnitResult = response;
            return response;
        }

        private async Task<CADUnit> RunUpdateUnitThroughVendorAdapter(UpdateUnitMessage message)
        {
            // Created before the vendor call, with a null token, so the catch block has an object
            // to mark. If the vendor throws, the reply still echoes the incoming unit but carries
            // the error reason and code; a successful vendor call replaces it entirely.
            var responseMessage = new UnitUpdated(message, null);

            try
            {
                Logger.LogTrace("Sending UpdateUnit to the vendor");
                // Because the cast is inside the try, an adapter that does not implement
                // IUpdateUnit throws InvalidCastException here. That lands in the catch and yields
                // the error-marked echo instead of an exception leaving this method.
                responseMessage = await ((IUpdateUnit)m_vendorAdapter).UpdateUnit(message);
            }
            catch (Exception ex)
            {
                // Only the exception type name and message are logged, not the stack trace; the
                // VendorMethodExecException code groups this entry with the other vendor-call
                // failures in this file.
                Logger.LogErrorWithCode(ErrorCodeExtensions.ErrorCode(ApiControllerRuntimeErrors.VendorMethodExecException), "Vendor code UpdateUnit threw: {0} - {1}",
                    ex.GetType().Name, ex.Message);
                // Both fields are set, so the reply signals failure whether the receiver checks
                // FailureReason or ResultCode.
                responseMessage.FailureReason = FailureReasons.APIMessageErrorOccurred;
                responseMessage.ResultCode = ResponseCodes.Errors_APIMessageErrorOccurred;
            }

            // this message contains the CADUnit that will be returned to CADfusion 
            var response = new CADUnit(responseMessage);

            return response;
        }

        private async Task<CADCall> CadfusionClientOnOnUpdateCall(CallEventArgs callEventArgs)
        {
            // Mirrors the unit handler: the CADCall is stored on callEventArgs.CADCallResult and
            // also returned.
            var message = callEventArgs.Message;
            var response = await RunUpdateCallThroughVendorAdapter(message);

            callEventArgs.CADCallResult = response;
            return response;
        }

        private async Task<CADCall> RunUpdateCallThroughVendorAdapter(UpdateCallMessage message)
        {
            // Echo of the incoming call with a null token, kept as the fallback reply for when
            // UpdateCall throws.
            var responseMessage = new CallUpdated(message, null);

            try
            {
                Logger.LogTrace("Sending UpdateCall to the vendor");
                // Inside the try, so a missing IUpdateCall implementation becomes an
                // InvalidCastException that is logged and turned into the error-marked echo.
                responseMessage = await ((IUpdateCall)m_vendorAdapter).UpdateCall(message);
            }
            catch (Exception ex)
            {
                Logger.LogErrorWithCode(ErrorCodeExtensions.ErrorCode(ApiControllerRuntimeErrors.VendorMethodExecException), "Vendor code UpdateCall threw: {0} - {1}",
                    ex.GetType().Name, ex.Message);

                // Same pair of failure markers as the unit path, so unit and call failures look
                // alike to the receiver.
                responseMessage.FailureReason = FailureReasons.APIMessageErrorOccurred;
                responseMessage.ResultCode = ResponseCodes.Errors_APIMessageErrorOccurred;
            }

            // this message contains the CADCall that will be returned to CADfusion 
            var response = new CADCall(responseMessage);

            return response;
        }

        private async Task<CADCall> CadfusionClientOnOnCreateCall(CallEventArgs callEventArgs)
        {
            // Create requests arrive in the same CallEventArgs and UpdateCallMessage shape as
            // updates; only the vendor method called differs.
            var message = callEventArgs.Message;
            var response = await RunCreateCallThroughVendorAdapter(message);

            callEventArgs.CADCallResult = response;
            return response;
        }

        private async Task<CADCall> RunCreateCallThroughVendorAdapter(UpdateCallMessage message)
        {
            // Creation reuses the CallUpdated reply type; the echo built here is what gets
            // returned if CreateCall throws.
            var responseMessage = new CallUpdated(message, null);

            try
            {
                Logger.LogTrace("Sending CreateCall to the vendor");
                // An adapter without ICreateCall fails the cast inside the try and gets the
                // error-marked echo, the same as when the vendor itself throws.
                responseMessage = await ((ICreateCall)m_vendorAdapter).CreateCall(message);
            }
            catch (Exception ex)
            {
                Logger.LogErrorWithCode(ErrorCodeExtensions.ErrorCode(ApiControllerRuntimeErrors.VendorMethodExecException), "Vendor code CreateCall threw: {0} - {1}",
                    ex.GetType().Name, ex.Message);

                // Marks the echoed reply as an API message error before it is wrapped into the
                // CADCall below.
                responseMessage.FailureReason = FailureReasons.APIMessageErrorOccurred;
                responseMessage.ResultCode = ResponseCodes.Errors_APIMessageErrorOccurred;
            }

            // this message contains the CADCall that will be returned to CADfusion 
            var response = new CADCall(responseMessage);

            return response;
        }

        private async Task<ResourceRequest> CadfusionClientOnOnResourceRequest(ResourceRequestEventArgs e)
        {
            // The outcome is both stored on e.Result and returned, matching the unit and call
            // handlers.
            var message = await RunResourceRequestThroughVendorAdapter(e);
            e.Result = message;
            return message;
        }

        private async Task<ResourceRequest> RunResourceRequestThroughVendorAdapter(ResourceRequestEventArgs e)
        {
            // Built from the request first, so a throwing vendor still yields a response that
            // echoes the request. The catch marks it with a failure code, as the call and unit
            // paths do.
            var response = new ResourceRequestMessageResponse(e.Message as ResourceRequestMessage);
            try
            {
                // e.Message is narrowed with as, so a message of another type reaches the vendor
                // as null. A missing INotifyOfResourceRequest implementation throws
                // InvalidCastException here and is handled by the catch.
                var resourceRequestResponse = await ((INotifyOfResourceRequest)m_vendorAdapter).NotifyOfResourceRequest(e.Message as ResourceRequestMessage);

                // The vendor's reply replaces the echo; GrantToken, EstimatedResponseTime and
                // RequestStatus are assigned from it explicitly in the initializer.
                response = new ResourceRequestMessageResponse(resourceRequestResponse)
                {
                    GrantToken = resourceRequestResponse.GrantToken,
                    EstimatedResponseTime = resourceRequestResponse.EstimatedResponseTime,
                    RequestStatus = resourceRequestResponse.RequestStatus
                };

            }
            catch (Exception ex)
            {
                // On failure only ResultCode is set, through the IFusionResponse view of the echo;
                // FailureReason keeps whatever the constructor gave it.
                Logger.LogErrorWithCode(ErrorCodeExtensions.ErrorCode(ApiControllerRuntimeErrors.VendorMethodExecException), "Vendor code NotifyOfResourceRequest threw: {0} - {1}",
                    ex.GetType().Name, ex.Message);
                ((IFusionResponse)response).ResultCode = ResponseCodes.Errors_APIMessageErrorOccurred;
            }
            return response;
        }

        private async Task<ResourceRequest> CadfusionClientOnOnResourceRequestResponse(ResourceRequestResponseEventArgs e)
        {
            // Starts as an echo of e.Response, so a payload that is not a ResourceRequestResponse
            // is returned unchanged without touching the vendor.
            ResourceRequest response = new ResourceRequestMessageResponse(e.Response);
            // Only payloads of type ResourceRequestResponse are forwarded to the vendor adapter;
            // everything else skips that step.
            if (e.Response is ResourceRequestResponse)
            {
                response = await RunResourceRequestResponseThroughVendorAdapter(e as ResourceRequestResponseEventArgs);
            }

            // The result is written back onto the event args before returning, so the args and the
            // task carry the same object.
            e.Result = response;
            return response;
        }

        private async Task<ResourceRequest> RunResourceRequestResponseThroughVendorAdapter(ResourceRequestResponseEventArgs e)
        {
            // Fallback echo of the incoming response, returned as it is when the vendor call
            // throws.
            var response = new ResourceRequestMessageResponse(e.Response);

            try
            {
                // The cast is inside the try, so an adapter without
                // INotifyOfResourceRequestResponse is logged and answered with the echo.
                var resourceRequestResponse = await ((INotifyOfResourceRequestResponse)m_vendorAdapter).NotifyOfResourceRequestResponse(e.Response);
                response = new ResourceRequestMessageResponse(resourceRequestResponse)
                {
                    GrantToken = resourceRequestResponse.GrantToken,
                    EstimatedResponseTime = resourceRequestResponse.EstimatedResponseTime,
                    RequestStatus = resourceRequestResponse.RequestStatus
                };
            }
            catch (Exception ex)
            {
                // On failure only a log entry is written; the echo's result code is not changed.
                var theErr = "Vendor code NotifyOfResourceRequestResponse threw: {0} - {1}";
                Logger.LogErrorWithCode(ErrorCodeExtensions.ErrorCode(ApiControllerRuntimeErrors.VendorMethodExecException), theErr, ex.GetType().Name, ex.Message);
            }

            return response;
        }

        private async Task RunVendorCodeSafely(Func<Task> vendorFunction, CADfusionMessage originalMessage, string vendorMethodName)
        {
            // A null delegate means the adapter offers no such method; this is logged at trace
            // level and treated as a no-op rather than as an error.
            if (vendorFunction == null)
            {
                Logger.LogTrace("No method '{0}' available", vendorMethodName);
                return;
            }

            try
            {
                Logger.LogTrace("Running vendor method '{0}'", vendorMethodName);
                // Any exception from the vendor delegate is caught, logged and swallowed, so
                // vendor failures are not propagated to the caller of this wrapper.
                await vendorFunction();
            }
            catch (Exception ex)
            {
                Logger.LogErrorWithCode(ErrorCodeExtensions.ErrorCode(ApiControllerRuntimeErrors.VendorMethodExecException), "Vendor code OnConnection threw: {0} - {1}",
                    ex.GetType().Name, ex.Message);
            }
        }

        private async Task<TResult> RunVendorCodeSafely<TResult>(Func<Task<TResult>> vendorFunction, CADfusionMessage originalMessage, string vendorMethodName)
        {
            // A missing delegate yields default(TResult), for example null for a reference type or
            // 0 for int.
            if (vendorFunction == null)
            {
                Logger.LogTrace("No method '{0}' available", vendorMethodName);
                return default(TResult);
            }

            try
            {
                Logger.LogTrace("Running vendor method '{0}'", vendorMethodName);
                // Returns the vendor's value on success. After an exception, control falls through
                // to the final return, so a failing vendor and a missing method both give
                // default(TResult) and cannot be told apart by the result alone.
                return await vendorFunction();
            }
            catch (Exception ex)
            {
                Logger.LogErrorWithCode(ErrorCodeExtensions.ErrorCode(ApiControllerRuntimeErrors.VendorMethodExecException), "Vendor code OnConnection threw: {0} - {1}",
                    ex.GetType().Name, ex.Message);
            }
            return default(TResult);
        }

        /// <summary> Loop forever polling for the system status </summary>
        private async Task PollSnapshots(CancellationToken cancellationToken)
        {
            // The token is checked once per pass. Both delays also take the token, so cancellation
            // during a wait ends the loop through a TaskCanceledException from Task.Delay rather
            // than through this condition.
            while (!cancellationToken.IsCancellationRequested)
            {
                // Each pass starts with a 15 second wait, so the first snapshot runs about 15
                // seconds after the loop starts.
                await Task.Delay(15000, cancellationToken);

                // Counts stay 0 for any capability the adapter lacks; only adapters implementing
                // IUpdateUnit or IUpdateCall are asked.
                int callCnt = 0, unitCnt = 0;
                if (m_vendorAdapter is IUpdateUnit)
                    unitCnt = await ((IUpdateUnit) m_vendorAdapter).Count();

                if (m_vendorAdapter is IUpdateCall)
                    callCnt = await ((IUpdateCall) m_vendorAdapter).Count();

                // Together with the first delay, a pass takes at least 20 seconds plus the time of
                // the vendor calls.
                await Task.Delay(5000, cancellationToken); //let sysstatus manager catchup

                // Four maps per pass: vendor key to value and value back to key, for calls and for
                // units. They are new on each iteration, so nothing carries over from the previous
                // snapshot.
                var vendorCallsDict = new Dictionary<string, string>();
                var callNumberDict = new Dictionary<string, string>();
                var vendorUnitDict = new Dictionary<string, string>();
                var unitNumberDict = new Dictionary<string, string>();

                // Re-read from app settings on every pass, so a change to
                // ApiControllerIsSubscriber is seen at the next poll. A missing setting falls back
                // to the string false, and ParseBool's own default is false as well.
                var isSubscriber = (ConfigurationManager.AppSettings["ApiControllerIsSubscriber"]?.ToString() ??
                                    "false").ParseBool(false);

                if (m_vendorAdapter is ISnapshotCalls)
                {
                    // Subscriber mode asks for full call objects through GetCallsAsCalls,
                    // otherwise for key/value pairs; either way the result is walked below as
                    // pairs with Key and Value.
                    var calls = isSubscriber
                        ? await ((ISnapshotCalls) m_vendorAdapter).GetCallsAsCalls()
                        : await ((ISnapshotCalls) m_vendorAdapter).GetCallKeyValuePairs();

                    //clear dictionaries
                    vendorCallsDict.Clear();
                    callNumberDict.Clear();

                    // A null snapshot leaves both call maps empty for this pass.
                    if (calls != null)
                        foreach (var kp in calls)
                        {
                            // Entries with a null or empty key are skipped and appear in neither
                            // map.
                            if (string.IsNullOrEmpty(kp.Key))
                                continue;
                            // The first pair wins for a repeated key, and likewise for a repeated
                            // value in the reverse map. Example: pairs (A,1) then (B,1) give
                            // vendorCallsDict {A:1, B:1} and callNumberDict {1:A}.
                            if (!vendorCallsDict.ContainsKey(kp.Key))
                                vendorCallsDict[kp.Key] = kp.Value;
                            if (!callNumberDict.ContainsKey(kp.Value))
                                callNumberDict[kp.Value] = kp.Key;
                        }
                }

                if (m_vendorAdapter is ISnapshotUnits)
                {
                    // Same subscriber switch as for calls: full unit objects in subscriber mode,
                    // plain pairs otherwise.
                    var units = isSubscriber
                        ? await ((ISnapshotUnits) m_vendorAdapter).GetUnitsAsUnits()
                        : await ((ISnapshotUnits) m_vendorAdapter).GetUnitKeyValuePairs();

                    vendorUnitDict.Clear();
                    unitNumberDict.Clear();

                    // A null unit snapshot leaves both unit maps empty; empty keys are skipped and
                    // the first occurrence wins, exactly as for calls.
                    if (units != null)
                        foreach (var kp in units)
                        {
                            if (string.IsNullOrEmpty(kp.Key))
                                continue;
                            if (!vendorUnitDict.ContainsKey(kp.Key))
                                vendorUnitDict[kp.Key] = kp.Value;
                            if (!unitNumberDict.ContainsKey(kp.Value))
                                unitNumberDict[kp.Value] = kp.Key;
                        }
                }

                Logger.LogTrace("Enqueue refreshed unit and call sets to the system status manager queue");
            }
        }
        #endregion

        #region Message sent to the ISC

        /// <summary>
        /// In subscriber mode each heartbeat gets a new GUID as its request token; otherwise the
        /// token is null. The response token passed on is always null here.
        /// </summary>
        Task<SystemStatus> IHeartbeatService.SendHeartbeat(SystemStatus systemStatus, MessageExchangeReference reference)
        {
            var requestToken = this.IsSubscriber ? Guid.NewGuid().ToString() : null;
            return this.SendHeartbeat(systemStatus, requestToken, null, reference);
        }

        private async Task<SystemStatus> SendHeartbeat(SystemStatus systemStatus, string requestToken, string responseToken, MessageExchangeReference reference)
        {
            // The heartbeat is solicited first, then the caller's systemStatus is handed back
            // unchanged.
            await SolicitHeartbeatAsync(requestToken);
            return systemStatus;
        }

        #endregion

        #region Application Level Code

        private void RunAndLogUnhandledExceptions(Action toRun, string methodName = null, bool rethrow = false)
        {
            // A null action is ignored and nothing is logged.
            if (toRun == null)
                return;

            try
            {
                toRun();
            }
            catch (Exception ex)
            {
                // Falls back to the placeholder -Unspecified-, so the log line names something
                // even when no method name was given.
                if (String.IsNullOrEmpty(methodName))
                    methodName = "-Unspecified-";
                // Logs only the method name and the exception type name, not the message or the
                // stack trace.
                Logger.LogErrorWithCode(ErrorCodeExtensions.ErrorCode(ApiControllerRuntimeErrors.UnhandledException), "Unhandled Exception running {0} - {1}",
                    methodName,
                    ex.GetType().Name);
                // throw; rethrows the original exception with its stack trace intact, and only
                // when the caller asked for it; otherwise the exception is swallowed after
                // logging.
                if (rethrow)
                    throw;
            }
        }

        private void OnHeartbeatDue(Object o)
        {
            // Writes a trace entry. For an adapter implementing IPollSystemStatus it then throws
            // NotSupportedException, while any other adapter returns normally.
            Logger.LogTrace("SendHeartbeat() call is expected soon");

            var test = m_vendorAdapter as IPollSystemStatus;
            if (test != null)
                throw new NotSupportedException();
        }

        private async Task RunHeartbeatTest()
        {
            // Runs with no exit condition and no cancellation token, sending a test heartbeat
            // every five minutes for the life of the process.
            for (;;)
            {
                try
                {
                    Logger.LogTrace("SendHeartbeat() TEST signal");
                    // Passes a fixed request token and, in subscriber mode, a new GUID as the
                    // response token; systemStatus and reference are null.
                    await SendHeartbeat(null, "fakeToken", this.IsSubscriber ? Guid.NewGuid().ToString() : null,
                        null);
                }
                catch (Exception ex)
                {
                    // Failures are logged and the loop continues. The format's first slot gets the
                    // type name, the second the full type and the third the message.
                    Logger.LogErrorWithCode(ErrorCodeExtensions.ErrorCode(ApiControllerRuntimeErrors.FakeHeartbeatRunFailed), "{0} trying to send TEST heartbeat. Exception - type: {1}  message: {2}", 
                        ex.GetType().Name, ex.GetType(), ex.Message);
                }
                // 300000 ms is five minutes. The delay sits outside the try, so a failed send
                // still waits the full interval before the next attempt.
                await Task.Delay(300000);
            }
        }
        #endregion




        private async Task<T> SafelyExecuteServiceMethod<T>(Func<Task<T>> serviceMethodBody,
            Func<IFusionResponse, T> createResultIfErrorFunc)
        {
            try
            {
                // On success the body's result is returned unchanged and the factory is not
                // called.
                return await serviceMethodBody();
            }
            catch (Exception ex)
            {
                // Unlike the vendor-call wrappers, this logs ex.ToString(), so the full type,
                // message and stack trace are recorded.
                Logger.LogErrorWithCode(ErrorCodeExtensions.ErrorCode(ApiControllerRuntimeErrors.SafelyExecuteServerMethodException),
                    "Exception in SafelyExecuteServiceMethod: {0}", ex.ToString());

                // The factory receives a synthetic error carrying the exception,
                // FailureReasons.IscAdapterHadNoMessage, ResponseCodes.Errors_InvalidMsg and a new
                // GUID as MessageId, and maps it to T. An exception thrown by the factory itself
                // is not caught and propagates to the caller.
                return createResultIfErrorFunc(
                new FusionErrorResponseMessage
                {
                    Exception = ex,
                    FailureReason = FailureReasons.IscAdapterHadNoMessage,
                    ResultCode = ResponseCodes.Errors_InvalidMsg,
                    MessageId = Guid.NewGuid().ToString()
                });
            }
        }

        /// <summary>
        /// Sends a command to the CAD System via the API  and TCP connection <see cref="API.SendMessage(CADfusionMessage)"/>.
        /// </summary>
        /// <typeparam name="T">The type of message that is wrapped in the command.</typeparam>
        /// <param name="command">The command to send to CAD.</param>
        /// <returns>A <see cref="FusionResponse"/>.</returns>
        private async Task<IFusionResponse> SendCommand<T>(IFusionCommand command) where T : CADfusionMessage
        {
            // Only adapters implementing IRefresh get any special handling; for all other adapters
            // the command falls straight through to the success reply.
            if (m_vendorAdapter is IRefresh)
            {
                // A refresh-end command is the only message delivered to the vendor here, through
                // SendRefreshEnd, and that method's reply is returned directly.
                if (command.Message is FusionRefreshEndMessage)
                    return await SendRefreshEnd(command as FusionRefreshEndCommand);

                // Refresh start, call and unit messages are only logged as errors; they are not
                // forwarded and still receive the success reply below.
                if (command.Message is FusionRefreshMessage)
                    Logger.LogError("You Are trying to send a refresh start to the vendor - this is not supported from the ISC");

                if ((command.Message is Call) || (command.Message is Unit))
                    Logger.LogError("You Are trying to send {0} info to the vendor - this is not supported from the ISC (that we have found) - ignoring",
                        command.Message.GetType().Name);
            }

            // The reply reports success and echoes the ISC message id as Result without any vendor
            // round trip.
            var response = new FusionResponse
            {
                Status = "success",
                Result = command.Message.IscMessageId
            };
            return response;
        }

        private async Task<IFusionResponse> SendRefreshEnd(FusionRefreshEndCommand command)
        {
            // The short awaited delay makes the method yield before doing any work.
            await Task.Delay(10);
            var vA = m_vendorAdapter as IRefresh;
            // The vendor is called only when the adapter implements IRefresh and the command holds
            // a FusionRefreshEndMessage; otherwise the step is skipped.
            if ( (vA != null) && (command != null) && (command.Message as FusionRefreshEndMessage != null))
            {
                Logger.LogTrace("Sending RefreshEnd message to vendor for  REFRESH {0} END__________________________", command.Message.RefreshId);
                var result = await vA.RefreshEnd(command.Message as FusionRefreshEndMessage);
            }
            // Success is reported with the ISC message id whether or not the vendor was called.
            var response = new FusionResponse
            {
                Status = "success",
                Result = command.Message.IscMessageId
            };
            return response;
        }

        async Task<CallUpdateResponse> IRefreshService.EnqueueRefreshedCall(Call call, string refreshId, MessageExchangeReference reference)
        {
            // The body and the error factory run through SafelyExecuteServiceMethod. The factory
            // copies Description, ResultCode and WasSuccess from the synthetic error, so a failure
            // comes back with Errors_InvalidMsg.
            var response = await SafelyExecuteServiceMethod<CallUpdateResponse>(async () =>
             {
                 // Taken with as, so an adapter without IRefresh gives null here; the RefreshCall
                 // below then throws NullReferenceException, which the wrapper turns into the
                 // error response.
                 var vA = m_vendorAdapter as IRefresh;
                 var command = new FusionRefreshCallCommand()
                 {
                     Call = call as APIModels.Call, //the given call, handed on to the vendor
                     APIConfiguration = ConfigurationManager.AppSettings.ToDictionary(),
                     CallNumber = reference.CallNumber,
                     LogReferenceId = reference.LogReferenceId,
                     DispatchCenter = reference.DispatchCenter,
                     RefreshId = refreshId
                 };

                 // Only the call is handed to the vendor; an input that is not an APIModels.Call
                 // arrives as null.
                 var result = await vA.RefreshCall(command.Call);
                 // The result fields come from the vendor's answer, and the call that was sent is
                 // echoed back as CallUpdate.
                 CallUpdateResponse callResponse = new CallUpdateResponse()
                 {
                     Description = result.Description,
                     ResultCode = result.ResultCode,
                     WasSuccess = result.WasSuccess,
                     CallUpdate = command.Call
                 };
              
                 return callResponse;
             },
           new Func<IFusionResponse, CallUpdateResponse>((errorResp) => { return new CallUpdateResponse() { Description = errorResp.Description, ResultCode = errorResp.ResultCode, WasSuccess = errorResp.WasSuccess }; }));

            return response;
        }
        async Task<UnitUpdateResponse> IRefreshService.EnqueueRefreshedUnit(Unit unit, string refreshId, MessageExchangeReference reference)
        {
            // Same shape as the refreshed-call path: the wrapper maps any exception, including one
            // caused by a null adapter cast, to an error response built from the synthetic error's
            // fields.
            var response = await SafelyExecuteServiceMethod<UnitUpdateResponse>(async () =>
            {
                var vA = m_vendorAdapter as IRefresh;
                var command = new FusionRefreshUnitCommand()
                {
                    Unit = unit as Unit, //the given unit, handed on to the vendor
                    APIConfiguration = ConfigurationManager.AppSettings.ToDictionary(),
                    UnitNumber = reference.UnitNumber,
                    LogReferenceId = reference.LogReferenceId,
                    DispatchCenter = reference.DispatchCenter,
                    RefreshId = refreshId
                };

                // Only the unit goes to RefreshUnit; the vendor's Description, ResultCode and
                // WasSuccess are copied into the reply and the unit is echoed as UnitUpdate.
                var result = await vA.RefreshUnit(command.Unit);
                UnitUpdateResponse unitResponse = new UnitUpdateResponse()
                {
                    Description = result.Description,
                    ResultCode = result.ResultCode,
                    WasSuccess = result.WasSuccess,
                    UnitUpdate = command.Unit
                };

                return unitResponse;
            },
            new Func<IFusionResponse, UnitUpdateResponse>((errorResp) => { return new UnitUpdateResponse() { Description = errorResp.Description, ResultCode = errorResp.ResultCode, WasSuccess = errorResp.WasSuccess }; }));

            return response;
        }

        async Task<RefreshEndResponse> IRefreshService.EnqueueRefreshEnd(string refreshId, MessageExchangeReference reference)
        {
            var response = await SafelyExecuteServiceMethod<RefreshEndResponse>(async () =>
            {
                var vA = m_vendorAdapter as IRefresh;
                var command = new FusionRefreshEndCommand()
                {
                    APIConfiguration = ConfigurationManager.AppSettings.ToDictionary(),
                    CallNumber = reference.CallNumber,
                    LogReferenceId = reference.LogReferenceId,
                    DispatchCenter = reference.DispatchCenter,
                    RefreshId = refreshId
                };
                // The vendor receives a new end message carrying the refresh id and the local time
                // as a string.
                var result = await vA.RefreshEnd( new FusionRefreshEndMessage() {
                    RefreshId = refreshId,
                    TimeStamp = DateTime.Now.ToString()
                });
                // The reply is a default RefreshEndResponse; nothing from the vendor's result is
                // copied into it.
                RefreshEndResponse refreshEndResponse = new RefreshEndResponse() { };

                return refreshEndResponse;
            },
            new Func<IFusionResponse, RefreshEndResponse>((errorResp) => { return new RefreshEndResponse() { Description = errorResp.Description, ResultCode = errorResp.ResultCode, WasSuccess = errorResp.WasSuccess }; }));

            return response;
        }

        async Task<RefreshEndResponse> IRefreshService.EnqueueRefresh(List<Call> calls, List<Unit> units, MessageExchangeReference reference)
        {
            var response = await SafelyExecuteServiceMethod<RefreshEndResponse>(async () =>
            {
                var vA = m_vendorAdapter as IRefresh;
                // The refresh id is the local time in its default string form, so its format
                // follows the current culture and it has one-second resolution; two refreshes
                // begun in the same second share an id.
                var refreshID = DateTime.Now.ToString();
                // The end message starts as Refresh_Success, and any failed or throwing item below
                // downgrades it to Refresh_PartialContent; once downgraded it never returns to
                // success.
                FusionRefreshEndMessage refreshEndMessage = new FusionRefreshEndMessage() { RefreshId = refreshID, ResultCode = ResponseCodes.Refresh_Success, TimeStamp = DateTime.Now.ToString() };

                // RefreshStart is sent only to IRefresh adapters and before any call or unit, so
                // the vendor sees start, then the items, then the end.
                if (m_vendorAdapter is IRefresh)
                {
                    FusionRefreshMessage message = new FusionRefreshMessage { ResultCode = ResponseCodes.Refresh_Success, RefreshId = refreshID, TimeStamp = DateTime.Now.ToString() };
                    BELVANIX.CADfusion.API.ResourceResult resResult = await ((IRefresh)m_vendorAdapter).RefreshStart(message);
                }

                // A null calls list is treated as empty, so a refresh with no calls still sends
                // start and end.
                foreach (var c in calls ?? new List<Call>())
                {
                    // Each item has its own try, so one bad call marks the refresh partial without
                    // stopping the rest. Example: with three calls where the second throws, the
                    // third is still sent and the end message carries Refresh_PartialContent.
                    try
                    {
                        var command = new FusionRefreshCallCommand()
                        {
                            Call = c as APIModels.Call,
                            APIConfiguration = ConfigurationManager.AppSettings.ToDictionary(),
                            CallNumber = c.CallNumber,
                            LogReferenceId = reference.LogReferenceId,
                            DispatchCenter = c.DispatchCenter,
                            RefreshId = refreshID
                        };

                        var result = await vA.RefreshCall(command.Call);
                        // A vendor reply with WasSuccess false counts as a partial refresh, the
                        // same as an exception.
                        if (!result.WasSuccess)
                        {
                            refreshEndMessage.ResultCode = ResponseCodes.Refresh_PartialContent;
                        }

                    }
                    catch (Exception e)
                    {
                        refreshEndMessage.ResultCode = ResponseCodes.Refresh_PartialContent;
                    }
                }

                // A null units list is treated as empty; units are sent only after all calls.
                foreach (var u in units ?? new List<Unit>())
                {
                    try
                    {
                        // Unlike the call loop, DispatchCenter here comes from the exchange
                        // reference rather than from the item itself, and UnitNumber comes from
                        // UnitId.
                        var command = new FusionRefreshUnitCommand()
                        {
                            Unit = u as Unit,
                            APIConfiguration = ConfigurationManager.AppSettings.ToDictionary(),
                            UnitNumber = u.UnitId,
                            LogReferenceId = reference.LogReferenceId,
                            DispatchCenter = reference.DispatchCenter,
                            RefreshId = refreshID
                        };

                        var result = await vA.RefreshUnit(command.Unit);
                        if (!result.WasSuccess) {
                            refreshEndMessage.ResultCode = ResponseCodes.Refresh_PartialContent;
                        }

                    }
                    catch (Exception e)
                    {
                        refreshEndMessage.ResultCode = ResponseCodes.Refresh_PartialContent;
                    }

                }

                // RefreshEnd carries the code gathered over all items, so the vendor learns
                // whether every item succeeded.
                var refresheEndResult = await vA.RefreshEnd(refreshEndMessage);
                if (!refresheEndResult.WasSuccess)
                {
                    refreshEndMessage.ResultCode = ResponseCodes.Refresh_PartialContent;
                }
                
                // The caller gets a default RefreshEndResponse; the gathered code is not copied
                // into it.
                RefreshEndResponse refreshEndResponse = new RefreshEndResponse() { };

                return refreshEndResponse;
            },
            new Func<IFusionResponse, RefreshEndResponse>((errorResp) => { return new RefreshEndResponse() { Description = errorResp.Description, ResultCode = errorResp.ResultCode, WasSuccess = errorResp.WasSuccess }; }));

            return response;
    }

        async Task<CallUpdateResponse> IPublishCallService.UpdateCall(Call call, MessageExchangeReference reference)
        {
            // Any exception inside the body, including a failed cast or a null reference, is
            // mapped by the factory to a CallUpdateResponse carrying the synthetic error's
            // description, code and success flag.
            var response = await SafelyExecuteServiceMethod<CallUpdateResponse>(async () =>
            {
                // Narrowed with as; a Call that is not a CallUpdate becomes null here.
                var callUpdate = call as CallUpdate;
                var command = new FusionCallCommand()
                {
                    CallUpdate = callUpdate,
                    APIConfiguration = ConfigurationManager.AppSettings.ToDictionary(),
                    CallNumber = call.CallNumber,
                    LogReferenceId = reference.LogReferenceId,
                    DispatchCenter = call.DispatchCenter
                };

                CallUpdated methodResp = null;
                // Adapters that implement ISnapshotCalls are not called; the reply is built
                // straight from the incoming update.
                if (m_vendorAdapter is ISnapshotCalls)
                {
                    string subscriberToken = null;
                    string responseToken = null;

                    // Request and response tokens are carried into the reply only in subscriber
                    // mode; otherwise both stay null.
                    if (IsSubscriber)
                    {
                        subscriberToken = callUpdate.RequestToken;
                        responseToken = callUpdate.ResponseToken;
                    }
                    methodResp = new CallUpdated(new UpdateCallMessage(callUpdate), subscriberToken, responseToken);
                    await Task.Delay(1);
                }
                else
                {
                    // Non-snapshot adapters must implement IUpdateCall; otherwise the cast throws
                    // InvalidCastException and the wrapper returns the error response.
                    var callServResult = await ((IUpdateCall)m_vendorAdapter).UpdateCall(command.CallUpdate as UpdateCallMessage);
                    // The reply starts as an echo of the update with both tokens. A non-null
                    // vendor reply is then copied into it by serializing it with ToJson and
                    // reading it back with FromJson.
                    methodResp = new CallUpdated(command.CallUpdate as UpdateCallMessage, callUpdate.RequestToken, callUpdate.ResponseToken);
                    if (callServResult != null)
                    {
                        methodResp.FromJson(callServResult.ToJson());
                    }
                }

                // The vendor's StorageId wins, otherwise the update's is used, and the choice is
                // written back onto the reply. Example: a vendor StorageId of null and an update
                // StorageId of S1 give S1 for both storageId and methodResp.StorageId.
                var storageId = methodResp.StorageId = (methodResp.StorageId ?? callUpdate.StorageId);
                var objectType = FusionObjectType.Call;
                // With no storage id the reference is left untouched and nothing is cached.
                if (!string.IsNullOrEmpty(storageId))
                {
                    // The reference is tagged, and the original update, not the vendor reply, is
                    // cached as the call snapshot under its storage id.
                    reference.Set(callUpdate.LogReferenceId, objectType, storageId);
                    CadfusionClient.Instance.AddSnapshotToCache(storageId, objectType, callUpdate);
                }

                methodResp.IscMessageId = null; //remove Call.iscMessageId
                methodResp.RequestToken = null; //remove method* tokens
                methodResp.ResponseToken = null;

                // A default CallReceived is replaced with the current local time, so the reply
                // carries a receive time.
                if (methodResp.CallReceived == default(DateTime))
                {
                    methodResp.CallReceived = DateTime.Now;
                }

                // A Success_With_Data code is downgraded to Success_WithOut_Data and DataSection
                // is cleared, so the reply carries no data payload; other codes stay as they are.
                if ((methodResp is IFusionResponse) && (((IFusionResponse)methodResp).ResultCode == ResponseCodes.Success_With_Data))
                {
                    ((IFusionResponse)methodResp).ResultCode = ResponseCodes.Success_WithOut_Data;
                }
                ((CADfusionMessage)methodResp).DataSection = null;


                // This overload does not set IsSubscriber on the response, while the CallUpdate
                // overload does.
                return new CallUpdateResponse { CallUpdate = command.CallUpdate as CallUpdate, CallUpdated = methodResp as CallUpdated };
            },
            new Func<IFusionResponse, CallUpdateResponse>((errorResp) => { return new CallUpdateResponse() { Description = errorResp.Description, ResultCode = errorResp.ResultCode, WasSuccess = errorResp.WasSuccess }; }));

            return response;
        }

        async Task<CallUpdateResponse> IPublishCallService.UpdateCall(CallUpdate callUpdate, MessageExchangeReference reference)
        {
            var response = await SafelyExecuteServiceMethod<CallUpdateResponse>(async () =>
            {
                // Same command build as the Call overload, but the CallUpdate is used directly
                // with no narrowing cast.
                var command = new FusionCallCommand()
                {
                    CallUpdate = callUpdate,
                    APIConfiguration = ConfigurationManager.AppSettings.ToDictionary(),
                    CallNumber = callUpdate.CallNumber,
                    LogReferenceId = reference.LogReferenceId,
                    DispatchCenter = callUpdate.DispatchCenter
                };

                CallUpdated methodResp = null;
                // Adapters are tried in the order snapshot, then ICreateCall, then IUpdateCall. An
                // adapter that implements both create and update takes the update branch; a
                // create-only adapter takes the create branch, and the create reply is not merged
                // into the response. An adapter with none
                // of these fails the IUpdateCall cast with InvalidCastException, which ends in an
                // error response.
                if (m_vendorAdapter is ISnapshotCalls)
                {
                    string subscriberToken = null;
                    string responseToken = null;

                    if (IsSubscriber)
                    {
                        subscriberToken = callUpdate.RequestToken;
                        responseToken = callUpdate.ResponseToken;
                    }
                    // Snapshot adapters get an echo reply built from the update, with tokens only
                    // in subscriber mode, and the vendor is not called.
                    methodResp = new CallUpdated(new UpdateCallMessage(callUpdate), subscriberToken, responseToken);
                    await Task.Delay(1);
                }
                else if (m_vendorAdapter is ICreateCall && !(m_vendorAdapter is IUpdateCall))
                {
                    await ((ICreateCall)m_vendorAdapter).CreateCall(command.CallUpdate as UpdateCallMessage);
                    methodResp = new CallUpdated(command.CallUpdate as UpdateCallMessage, callUpdate.RequestToken, callUpdate.ResponseToken);
                }
                else
                {
                    // Reached by adapters that implement IUpdateCall, whether or not they also
                    // implement ICreateCall; the vendor's reply is copied over the echo through a
                    // JSON round trip.
                    var callServResult = await ((IUpdateCall)m_vendorAdapter).UpdateCall(command.CallUpdate as UpdateCallMessage);
                    methodResp = new CallUpdated(command.CallUpdate as UpdateCallMessage, callUpdate.RequestToken, callUpdate.ResponseToken);
                    if (callServResult != null)
                    {
                        methodResp.FromJson(callServResult.ToJson());
                    }

                }

                // The vendor's storage id comes first and the update's is the fallback; a
                // non-empty result tags the reference and caches the update.
                var storageId = methodResp.StorageId = (methodResp.StorageId ?? callUpdate.StorageId);
                var objectType = FusionObjectType.Call;
                if (!string.IsNullOrEmpty(storageId))
                {
                    reference.Set(callUpdate.LogReferenceId, objectType, storageId);
                    CadfusionClient.Instance.AddSnapshotToCache(storageId, objectType, callUpdate);
                }

                methodResp.IscMessageId = null; //remove Call.isMsgId
                methodResp.RequestToken = null; //remove method* tokens
                methodResp.ResponseToken = null;

                // CallReceived is set to the local time only while it still holds the default
                // value.
                if (methodResp.CallReceived == default(DateTime))
                {
                    methodResp.CallReceived = DateTime.Now;
                }

                // Same result-code downgrade and DataSection clearing as in the Call overload.
                if ((methodResp is IFusionResponse) && (((IFusionResponse)methodResp).ResultCode == ResponseCodes.Success_With_Data))
                {
                    ((IFusionResponse)methodResp).ResultCode = ResponseCodes.Success_WithOut_Data;
                }
                ((CADfusionMessage)methodResp).DataSection = null;

                // Unlike the Call overload, this reply also reports the controller's IsSubscriber
                // flag.
                return new CallUpdateResponse { CallUpdate = command.CallUpdate as CallUpdate, CallUpdated = methodResp as CallUpdated, IsSubscriber = IsSubscriber };
            },
            new Func<IFusionResponse, CallUpdateResponse>((errorResp) => { return new CallUpdateResponse() { Description = errorResp.Description, ResultCode = errorResp.ResultCode, WasSuccess = errorResp.WasSuccess }; }));

            return response;
        }

        async Task<UnitUpdateResponse> IPublishUnitService.UpdateUnit(Unit unit, MessageExchangeReference reference)
        {
            var response = await SafelyExecuteServiceMethod<UnitUpdateResponse>(async () => 
            {
                // A Unit that is not a UnitUpdate becomes null here.
                var unitUpdate = unit as UnitUpdate;
                var command = new FusionUnitCommand()
                {
                    UnitUpdate = unitUpdate,
                    APIConfiguration = ConfigurationManager.AppSettings.ToDictionary(),
                    UnitNumber = unit.UnitId,
                    LogReferenceId = reference.LogReferenceId,
                    DispatchCenter = unit.DispatchCenter
                };

                UnitUpdated methodResp = null;
                // ISnapshotUnits adapters are not called; the reply echoes the update, with
                // request and response tokens only in subscriber mode.
                if (m_vendorAdapter is ISnapshotUnits)
                {
                    string subToken = null;
                    string responseToken = null;
                    if (IsSubscriber)
                    {
                        subToken = unitUpdate.RequestToken;
                        responseToken = unitUpdate.ResponseToken;
                    }

                    methodResp = new UnitUpdated(new UpdateUnitMessage(unitUpdate), subToken, responseToken);
                    await Task.Delay(1);
                }
                else
                {
                    // Non-snapshot adapters must implement IUpdateUnit; a missing implementation
                    // throws InvalidCastException and ends in the wrapper's error response.
                    var unitServResp = await ((IUpdateUnit)m_vendorAdapter).UpdateUnit(command.UnitUpdate as UpdateUnitMessage);
                    // The echo keeps the update's tokens, and a non-null vendor reply is copied in
                    // through ToJson and FromJson.
                    methodResp = new UnitUpdated(command.UnitUpdate as UpdateUnitMessage, unitUpdate.RequestToken, unitUpdate.ResponseToken);
                    if (unitServResp != null)
                    {
                        methodResp.FromJson(unitServResp.ToJson());
                    }
                }

                // The vendor's StorageId comes first and the update's is the fallback; the choice
                // is written back onto the reply.
                var storageId = methodResp.StorageId = (methodResp.StorageId ?? unitUpdate.StorageId);
                var objectType = FusionObjectType.Unit;
                // Only a non-empty storage id tags the reference and caches the unit update as a
                // snapshot.
                if (!string.IsNullOrEmpty(methodResp.StorageId))
                {
                    reference.Set(unitUpdate.LogReferenceId, objectType, storageId);
                    CadfusionClient.Instance.AddSnapshotToCache(storageId, objectType, unitUpdate);
                }

                methodResp.IscMessageId = null;
                methodResp.RequestToken = null; //remove method* tokens
                methodResp.ResponseToken = null;

                // A default LastUpdate is replaced with the current local time.
                if (methodResp.LastUpdate == default(DateTime))
                {
                    methodResp.LastUpdate = DateTime.Now;
                }

                // Downgrades Success_With_Data and clears DataSection, as the call paths do.
                if ((methodResp is IFusionResponse) && (((IFusionResponse)methodResp).ResultCode == ResponseCodes.Success_With_Data))
                {
                    ((IFusionResponse)methodResp).ResultCode = ResponseCodes.Success_WithOut_Data;
                }
                ((CADfusionMessage)methodResp).DataSection = null;

                return new UnitUpdateResponse { UnitUpdate = command.UnitUpdate as UnitUpdate, UnitUpdated = methodResp as UnitUpdated, IsSubscriber = this.IsSubscriber };
            },
            new Func<IFusionResponse, UnitUpdateResponse>((errorResp) => { return new UnitUpdateResponse() { Description = errorResp.Description, ResultCode = errorResp.ResultCode, WasSuccess = errorResp.WasSuccess }; }));

            return response;
        }

        async Task<UnitUpdateResponse> IPublishUnitService.UpdateUnit(UnitUpdate unitUpdate, MessageExchangeReference reference)
        {
            var response = await SafelyExecuteServiceMethod<UnitUpdateResponse>(async () =>
            {
                UnitUpdated methodResp = null;

                if (m_vendorAdapter is ISnapshotUnits)
                {
                    string subToken = null;
                    string responseToken = null;
                    if (IsSubscriber)
                    {
                        subToken = unitUpdate.RequestToken;
                        responseToken = unitUpdate.ResponseToken;
                    }

                    methodResp = new UnitUpdated(new UpdateUnitMessage(unitUpdate), subToken, responseToken);
                    await Task.Delay(1);
                }
                else
                {
                    // The vendor gets a new UpdateUnitMessage built from the update rather than a
                    // cast of it.
                    var unitServResp = await ((IUpdateUnit)m_vendorAdapter).UpdateUnit(new UpdateUnitMessage(unitUpdate));
                    methodResp = new UnitUpdated(unitServResp as UpdateUnitMessage, unitUpdate.RequestToken, unitUpdate.ResponseToken);
                    if (unitServResp != null)
                    {
                        methodResp.FromJson(unitServResp.ToJson());
                    }

                }

                // Storage id resolution and caching follow the Unit overload.
                var storageId = methodResp.StorageId = (methodResp.StorageId ?? unitUpdate.StorageId);
                var objectType = FusionObjectType.Unit;
                if (!string.IsNullOrEmpty(methodResp.StorageId))
                {
                    reference.Set(unitUpdate.LogReferenceId, objectType, storageId);
                    CadfusionClient.Instance.AddSnapshotToCache(storageId, objectType, unitUpdate);
                }

                methodResp.IscMessageId = null;
                methodResp.RequestToken = null; //remove method* tokens
                methodResp.ResponseToken = null;

                if (methodResp.LastUpdate == default(DateTime))
                {
                    methodResp.LastUpdate = DateTime.Now;
                }

                if ((methodResp is IFusionResponse) && (((IFusionResponse)methodResp).ResultCode == ResponseCodes.Success_With_Data))
                {
                    ((IFusionResponse)methodResp).ResultCode = ResponseCodes.Success_WithOut_Data;
                }
                ((CADfusionMessage)methodResp).DataSection = null;


                // Echoes the caller's unitUpdate object and the controller's subscriber flag.
                return new UnitUpdateResponse { UnitUpdate = unitUpdate, UnitUpdated = methodResp as UnitUpdated, IsSubscriber = this.IsSubscriber };
            },
            new Func<IFusionResponse, UnitUpdateResponse>((errorResp) => { return new UnitUpdateResponse() { Description = errorResp.Description, ResultCode = errorResp.ResultCode, WasSuccess = errorResp.WasSuccess }; }));
            return response;
        }

        /// <summary>
        /// This function will be used when we have a out-of-bounds relationship between the ISC
        /// and something like a NMEA 0183 vendor.  Since we can't send a generic expectation of a heartbeat to the vendor
        /// we have to dig deep into their code to find out if we are supposed to send out a heartbeat.
        /// 
        /// If we need to, this function can later give some error notifications to the ISC so it doesn't ruin the mobile end users experience.
        /// </summary>
        /// <param name="requestToken"></param>
        private async Task SolicitHeartbeatAsync(string requestToken)
        {
            Logger.LogTrace("Received a HEARTBEAT REQUEST!");

            var vendorPollingSystemStatus = m_vendorAdapter as IPollSystemStatus;
            UnitCallCountResponse responseFromVendor = null;

            // Read from app settings on each call rather than from the IsSubscriber property; a
            // missing setting means false.
            var isSubscriber = (ConfigurationManager.AppSettings["ApiControllerIsSubscriber"]?.ToString() ?? "false").ParseBool(false);

            string subscriberToken = null;
            // The request token reaches the vendor only in subscriber mode and only when it is
            // non-empty; otherwise GetSystemStatus receives null.
            if (isSubscriber && !string.IsNullOrEmpty(requestToken))
                subscriberToken = requestToken;

            // Adapters without IPollSystemStatus are not asked, which leaves responseFromVendor
            // null, and then each of the four counts below becomes -1. Example: such an adapter
            // gives ActiveCallCount -1 and ActiveUnitCount -1.
            if (vendorPollingSystemStatus != null)
            {
                Logger.LogTrace("Pre heartbeat to vendor");
                responseFromVendor = await vendorPollingSystemStatus.GetSystemStatus(subscriberToken);
            }

            // this is the command that will be sent to the vendor adapter
            var message = new FusionHeartbeatMessage()
            {
                ActiveCallCount = responseFromVendor?.ActiveCallCount ?? -1,
                ActiveUnitCount = responseFromVendor?.ActiveUnitCount ?? -1,

                //APIController should not send these since they represent the rate that
                // vendor connects not that ISC connects - doesnt mean they wont later be
                // valuable as a way to adjust the rate we call the vendor?
                AverageCallRequestTimeMilliseconds = responseFromVendor?.AverageCallRequestTimeMilliseconds ?? -1,
                AverageUnitRequestTimeMilliseconds = responseFromVendor?.AverageUnitRequestTimeMilliseconds ?? -1
            };

            // Make the API send it out to the ISC
            Logger.LogTrace("About to send HEARTBEAT to esb");
            try
            {
                var systemStatus = await ((IHeartbeatService)this).SendHeartbeat(message, null);
                // A null system status is logged as an error but is not treated as an exception.
                if (systemStatus != null)
                    Logger.LogTrace("Sent heartbeat to esb with AP5CallReceived {0} and AP5UnitReceived {1}", systemStatus.ActiveCallCount, systemStatus.ActiveUnitCount);
                else
                    Logger.LogError("Send heartbeat to esb had NO system status");
            }
            catch (Exception ex)
            {
                // Send failures are logged with the full type name and message and are not
                // rethrown to the caller.
                Logger.LogErrorWithCode(ErrorCodeExtensions.ErrorCode(ApiControllerRuntimeErrors.SendHeartbeatExceptionThrown), "Exception thrown trying to send system status to esb: {0} - {1}",
                    ex.GetType().ToString(), ex.Message);
            }
        }

        async Task<ResourceRequestMessageResponse> IResourceRequestService.RequestUnit(OutgoingUnitRequest request, MessageExchangeReference reference)
        {
            // The error factory ignores errorResp and returns a default
            // ResourceRequestMessageResponse, so the wrapper's description, code and success flag
            // are not carried into it.
            var response = await SafelyExecuteServiceMethod<ResourceRequestMessageResponse>(() => 
            {
                var command = new FusionResourceRequestCommand()
                {
                    Message = request as OutgoingResourceRequest,
                    APIConfiguration = ConfigurationManager.AppSettings.ToDictionary(),
                    CallNumber = reference.CallNumber,
                    LogReferenceId = reference.LogReferenceId,
                    DispatchCenter = reference.DispatchCenter
                };

                ResourceRequestResponse methodResp =
                    null;

                ResourceRequestMessageResponse toRet = null;
                if (methodResp != null)
                {
                    toRet = new ResourceRequestMessageResponse(methodResp);
                }
                else
                {
                    if (methodResp is UnitRequestResponse)
                    {
                        toRet = new UnitRequestResponse((UnitRequestResponse)methodResp)
                        {
                            GrantToken = ((UnitRequestResponse)methodResp).GrantToken,
                            EstimatedResponseTime = ((UnitRequestResponse)methodResp).EstimatedResponseTime,
                            RequestStatus = ((UnitRequestResponse)methodResp).RequestStatus
                        };
                    }
                    else if (methodResp is CapabilityRequestResponse)
                    {
                        toRet = new CapabilityRequestResponse((CapabilityRequestResponse)methodResp)
                        {
                            GrantToken = ((CapabilityRequestResponse)methodResp).GrantToken,
                            EstimatedResponseTime = ((CapabilityRequestResponse)methodResp).EstimatedResponseTime,
                            RequestStatus = ((CapabilityRequestResponse)methodResp).RequestStatus
                        };
                    }
                }

                // Same downgrade as the update paths: Success_With_Data becomes
                // Success_WithOut_Data and DataSection is cleared.
                if ((toRet is IFusionResponse) && (((IFusionResponse)toRet).ResultCode == ResponseCodes.Success_With_Data))
                {
                    ((IFusionResponse)toRet).ResultCode = ResponseCodes.Success_WithOut_Data;
                }
                ((CADfusionMessage)toRet).DataSection = null;

                return null;
                    },
            new Func<IFusionResponse, ResourceRequestMessageResponse>((errorResp) => { return new ResourceRequestMessageResponse(); }));
            return response.Result;
        }

        async Task<ResourceRequestMessageResponse> IResourceRequestService.RequestCapability(OutgoingCapabilityRequest request, MessageExchangeReference reference)
        {
            // Same wrapper and factory shape as RequestUnit; the fallback is a default
            // ResourceRequestMessageResponse.
            var response = await SafelyExecuteServiceMethod<ResourceRequestMessageResponse>(() => 
            {
                var command = new FusionResourceRequestCommand()
                {
                    Message = request as OutgoingResourceRequest,
                    APIConfiguration = ConfigurationManager.AppSettings.ToDictionary(),
                    CallNumber = reference.CallNumber,
                    LogReferenceId = reference.LogReferenceId,
                    DispatchCenter = reference.DispatchCenter
                };

                ResourceRequestResponse methodResp =
                    null;

                ResourceRequestMessageResponse toRet = null;
                if (methodResp != null)
                {
                    toRet = new ResourceRequestMessageResponse(methodResp);
                }
                else
                {
                    if (methodResp is UnitRequestResponse)
                    {
                        toRet = new UnitRequestResponse((UnitRequestResponse)methodResp)
                        {
                            GrantToken = ((UnitRequestResponse)methodResp).GrantToken,
                            EstimatedResponseTime = ((UnitRequestResponse)methodResp).EstimatedResponseTime,
                            RequestStatus = ((UnitRequestResponse)methodResp).RequestStatus
                        };
                    }
                    else if (methodResp is CapabilityRequestResponse)
                    {
                        toRet = new CapabilityRequestResponse((CapabilityRequestResponse)methodResp)
                        {
                            GrantToken = ((CapabilityRequestResponse)methodResp).GrantToken,
                            EstimatedResponseTime = ((CapabilityRequestResponse)methodResp).EstimatedResponseTime,
                            RequestStatus = ((CapabilityRequestResponse)methodResp).RequestStatus
                        };
                    }
                }

                // Success_With_Data is downgraded and DataSection cleared, as in RequestUnit.
                if ((toRet is IFusionResponse) && (((IFusionResponse)toRet).ResultCode == ResponseCodes.Success_With_Data))
                {
                    ((IFusionResponse)toRet).ResultCode = ResponseCodes.Success_WithOut_Data;
                }
                ((CADfusionMessage)toRet).DataSection = null;

                return null;
            },
            new Func<IFusionResponse, ResourceRequestMessageResponse>((errorResp) => { return new ResourceRequestMessageResponse(); }));

            return response.Result;
        }

        async Task<ResourceRequestCancelResponse> IResourceRequestService.CancelRequest(ResourceRequestResponse request, MessageExchangeReference reference)
        {
            // The fallback on any exception is a default ResourceRequestCancelResponse.
            var response = await SafelyExecuteServiceMethod<ResourceRequestCancelResponse>(() => 
            {
                var command = new FusionResourceRequestCancel()
                {
                    Message = request as ResourceRequestCancel,
                    APIConfiguration = ConfigurationManager.AppSettings.ToDictionary(),
                    CallNumber = reference.CallNumber,
                    LogReferenceId = reference.LogReferenceId,
                    DispatchCenter = reference.DispatchCenter
                };

                ResourceRequestCancel methodResp =
                    null;

                ResourceRequestCancel toRet = null;
                if (methodResp != null)
                {
                    // When a cancel reply is present it is copied, and its RequestToken and Cause
                    // are assigned explicitly.
                    toRet = new ResourceRequestCancel(methodResp);
                    toRet.RequestToken = ((ResourceRequestCancel)methodResp).RequestToken;
                    toRet.Cause = ((ResourceRequestCancel)methodResp).Cause;
                }

                if ((toRet is IFusionResponse) && (((IFusionResponse)toRet).ResultCode == ResponseCodes.Success_With_Data))
                {
                    ((IFusionResponse)toRet).ResultCode = ResponseCodes.Success_WithOut_Data;
                }
                ((CADfusionMessage)toRet).DataSection = null;

                return null;
            },
            new Func<IFusionResponse, ResourceRequestCancelResponse>((errorResp) => { return new ResourceRequestCancelResponse(); }));

            // When a result exists, its RequestToken is taken from its nested Request.
            if (response.Result != null)
            {
                response.Result.RequestToken = response.Result.Request.RequestToken;
            }

            return response.Result;
        }

        async Task<ResourceRequestGrantResponse> IResourceRequestService.GrantRequest(ResourceRequestGrant request, MessageExchangeReference reference)
        {
            // The fallback on any exception is a default ResourceRequestGrantResponse.
            var response = await SafelyExecuteServiceMethod<ResourceRequestGrantResponse>(() => 
            {
                var command = new FusionResourceRequestGrant()
                {
                    Message = request as ResourceRequestGrant,
                    APIConfiguration = ConfigurationManager.AppSettings.ToDictionary(),
                    CallNumber = reference.CallNumber,
                    LogReferenceId = reference.LogReferenceId,
                    DispatchCenter = reference.DispatchCenter
                };

                ResourceRequestGrant methodResp =
                    null;

                ResourceRequestGrant toRet = null;
                if (methodResp != null)
                {
                    // Copies RequestToken and GrantToken from the grant reply.
                    toRet = new ResourceRequestGrant(methodResp);
                    toRet.RequestToken = ((ResourceRequestGrant)methodResp).RequestToken;
                    toRet.GrantToken = ((ResourceRequestGrant)methodResp).GrantToken;
                }

                if ((toRet is IFusionResponse) && (((IFusionResponse)toRet).ResultCode == ResponseCodes.Success_With_Data))
                {
                    ((IFusionResponse)toRet).ResultCode = ResponseCodes.Success_WithOut_Data;
                }
                ((CADfusionMessage)toRet).DataSection = null;

                return null;
            },
            new Func<IFusionResponse, ResourceRequestGrantResponse>((errorResp) => { return new ResourceRequestGrantResponse(); }));

            if (response.Result != null)
            {
                // Both tokens are lifted from the nested Request onto the result.
                response.Result.RequestToken = response.Result.Request.RequestToken;
                response.Result.GrantToken = response.Result.Request.GrantToken;
            }

            return response.Result;
        }

        async Task<ResourceRequestDenyResponse> IResourceRequestService.DenyRequest(ResourceRequestResponse request, MessageExchangeReference reference)
        {
            var response = await SafelyExecuteServiceMethod<ResourceRequestDenyResponse>(() => 
            {
                var command = new FusionResourceRequestDenial()
                {
                    Message = request as ResourceRequestDeny,
                    APIConfiguration = ConfigurationManager.AppSettings.ToDictionary(),
                    CallNumber = reference.CallNumber,
                    LogReferenceId = reference.LogReferenceId,
                    DispatchCenter = reference.DispatchCenter
                };

                ResourceRequestDeny methodResp =
                    null;

                ResourceRequestDeny toRet = null;
                if (methodResp != null)
                {
                    toRet = new ResourceRequestDeny(methodResp);
                    toRet.RequestToken = ((ResourceRequestDeny)methodResp).RequestToken;
                    toRet.Cause = ((ResourceRequestDeny)methodResp).Cause;
                }

                // A successful denial is stamped Success_WithOut_Data; other outcomes keep their
                // code.
                if (toRet.WasSuccess)
                    toRet.ResultCode = ResponseCodes.Success_WithOut_Data;

                return null;
            },
            new Func<IFusionResponse, ResourceRequestDenyResponse>((errorResp) => { return new ResourceRequestDenyResponse(); }));

            if (response.Result != null)
            {
                // Request and grant tokens are lifted from the nested Request when a result
                // exists.
                response.Result.RequestToken = response.Result.Request.RequestToken;
                response.Result.GrantToken = response.Result.Request.GrantToken;
            }

            return response.Result;
        }

        async Task<CallTransferResponse> ICallTransferService.TransferCall(OutgoingCallTransfer transfer, MessageExchangeReference reference)
        {
            var response = await SafelyExecuteServiceMethod<CallTransferResponse>(() => 
            {
                var command = new FusionCallTransfer()
                {
                    Message = transfer as CallTransfer,
                    APIConfiguration = ConfigurationManager.AppSettings.ToDictionary(),
                    CallNumber = reference.CallNumber,
                    LogReferenceId = reference.LogReferenceId,
                    DispatchCenter = reference.DispatchCenter
                };

                CallTransfer methodResp =
                    null;

                CallTransfer toRet = null;
                if (methodResp != null)
                {
                    toRet = new CallTransfer(methodResp);
                    toRet.RequestToken = ((CallTransfer)methodResp).RequestToken;
                    // The reply keeps the vendor's RequestTime unless it is the default, in which
                    // case the current local time is used.
                    if (((CallTransfer)methodResp).RequestTime != default(DateTime))
                    {
                        toRet.RequestTime = ((CallTransfer)methodResp).RequestTime;
                    }
                    else
                    {
                        toRet.RequestTime = DateTime.Now;
                    }
                }

                // A successful transfer is stamped Success_WithOut_Data.
                if (toRet.WasSuccess)
                    toRet.ResultCode = ResponseCodes.Success_WithOut_Data;

                return null;
            },
            new Func<IFusionResponse, CallTransferResponse>((errorResp) => { return new CallTransferResponse(); }));

            if (response.Result != null)
            {
                // RequestToken is copied up from the nested Message when a result exists.
                response.Result.RequestToken = response.Result.Message.RequestToken;
            }

            return response.Result;
        }

        async Task<FusionNonIncidentMessageResponse> IPublishNonIncidentService.SendNonIncidentMessage(FusionNonIncidentMessage message, MessageExchangeReference reference)
        {
            // The fallback on any exception is a default FusionNonIncidentMessageResponse.
            var response = await SafelyExecuteServiceMethod<FusionNonIncidentMessageResponse>(() => 
            {
                var command = new FusionNonIncidentMessageCommand()
                {
                    Message = message,
                    APIConfiguration = ConfigurationManager.AppSettings.ToDictionary(),
                    CallNumber = reference.CallNumber,
                    LogReferenceId = reference.LogReferenceId,
                    DispatchCenter = reference.DispatchCenter
                };

                FusionNonIncidentMessage methodResp =
                    null;

                FusionNonIncidentMessage toRet = null;
                if (methodResp != null)
                {
                    // Copies the reply and its RequestToken.
                    toRet = new FusionNonIncidentMessage(methodResp);
                    toRet.RequestToken = ((FusionNonIncidentMessage)methodResp).RequestToken;
                }

                if ((toRet is IFusionResponse) && (((IFusionResponse)toRet).ResultCode == ResponseCodes.Success_With_Data))
                {
                    ((IFusionResponse)toRet).ResultCode = ResponseCodes.Success_WithOut_Data;
                }
                ((CADfusionMessage)toRet).DataSection = null;

                return null;
            },
            new Func<IFusionResponse, FusionNonIncidentMessageResponse>((errorResp) => { return new FusionNonIncidentMessageResponse(); }));

            if (response.Result != null)
            {
                // RequestToken is lifted from the nested Message.
                response.Result.RequestToken = response.Result.Message.RequestToken;
            }

            return response.Result;
        }

        async Task<FusionErrorResponseMessage> IPublishErrorService.SendErrorMessage(FusionErrorMessage message, MessageExchangeReference reference)
        {
            var response = await SafelyExecuteServiceMethod<FusionErrorResponseMessage>(() => 
            {
                // Only the message and the configuration are set on this command; no call number,
                // log reference or dispatch center is attached.
                var command = new FusionErrorMessageCommand()
                {
                    Message = message,
                    APIConfiguration = ConfigurationManager.AppSettings.ToDictionary(),
                };

                FusionErrorResponseMessage methodResp =
                    null;

                FusionErrorResponseMessage toRet = null;
                if (methodResp != null)
                {
                    // The copied reply takes its result code from the original outgoing error
                    // message, not from the reply.
                    toRet = new FusionErrorResponseMessage(methodResp, ((FusionErrorMessage)message).ResultCode);
                    toRet.RequestToken = ((FusionErrorResponseMessage)methodResp).RequestToken;
                }

                if ((toRet is IFusionResponse) && (((IFusionResponse)toRet).ResultCode == ResponseCodes.Success_With_Data))
                {
                    ((IFusionResponse)toRet).ResultCode = ResponseCodes.Success_WithOut_Data;
                }
                ((CADfusionMessage)toRet).DataSection = null;

                return null;
            },
            new Func<IFusionResponse, FusionErrorResponseMessage>((errorResp) => { return new FusionErrorResponseMessage(); }));

            if (response.Result != null)
            {
                // RequestToken comes from the nested ErrorMessage.
                response.Result.RequestToken = response.Result.ErrorMessage.RequestToken;
            }

            return response.Result;
        }

        async Task<FusionIncidentReportResponse> IIncidentReportService.GetIncidentReport(string cadId, MessageExchangeReference reference)
        {
            var response = await SafelyExecuteServiceMethod<FusionIncidentReportResponse>(() => 
            {
                var command = new FusionIncidentReportMessageCommand()
                {
                    APIConfiguration = ConfigurationManager.AppSettings.ToDictionary()
                };

                FusionIncidentReportResponse methodResp =
                    null;

                FusionIncidentReportResponse toRet = null;
                if (methodResp != null)
                {
                    // The report and request token are copied from the reply together with its
                    // result code.
                    toRet = new FusionIncidentReportResponse(methodResp, ((FusionIncidentReportResponse)methodResp).ResultCode)
                    {
                        IncidentReport = ((FusionIncidentReportResponse)methodResp).IncidentReport,
                        RequestToken = ((FusionIncidentReportResponse)methodResp).RequestToken
                    };
                }

                if ((toRet is IFusionResponse) && (((IFusionResponse)toRet).ResultCode == ResponseCodes.Success_With_Data))
                {
                    ((IFusionResponse)toRet).ResultCode = ResponseCodes.Success_WithOut_Data;
                }
                ((CADfusionMessage)toRet).DataSection = null;

                // A reply with no IncidentReport is marked unsuccessful whatever its result code,
                // and the controller's subscriber flag is stamped on.
                if (toRet.IncidentReport == null)
                    toRet.WasSuccess = false;
                toRet.IsSubscriber = IsSubscriber;

                return null;
            },
            new Func<IFusionResponse, FusionIncidentReportResponse>((errorResp) => { return new FusionIncidentReportResponse(); }));

            if (response.Result != null)
            {
                // The CAD id serves as the request token for this lookup.
                response.Result.RequestToken = response.Result.CadId;
            }

            return response.Result;
        }

        async Task<FusionIncidentReportResponse> IIncidentReportService.GetIncidentReport(string callNumber, string dispatchCenter, MessageExchangeReference reference)
        {
            var response = await SafelyExecuteServiceMethod<FusionIncidentReportResponse>(() => 
            {
                var command = new FusionIncidentReportMessageCommand()
                {
                    APIConfiguration = ConfigurationManager.AppSettings.ToDictionary()
                };

                FusionIncidentReportResponse methodResp =
                    null;

                FusionIncidentReportResponse toRet = null;
                

                if (methodResp != null)
                {
                    toRet = new FusionIncidentReportResponse(methodResp, ((FusionIncidentReportResponse)methodResp).ResultCode)
                    {
                        IncidentReport = ((FusionIncidentReportResponse)methodResp).IncidentReport,
                        RequestToken = ((FusionIncidentReportResponse)methodResp).RequestToken
                    };
                }

                if ((toRet is IFusionResponse) && (((IFusionResponse)toRet).ResultCode == ResponseCodes.Success_With_Data))
                {
                    ((IFusionResponse)toRet).ResultCode = ResponseCodes.Success_WithOut_Data;
                }
                ((CADfusionMessage)toRet).DataSection = null;

                // A missing IncidentReport forces WasSuccess false, and the subscriber flag is
                // stamped on, as in the CAD id overload.
                if (toRet.IncidentReport == null)
                    toRet.WasSuccess = false;
                toRet.IsSubscriber = IsSubscriber;

                return null;
            },
            new Func<IFusionResponse, FusionIncidentReportResponse>((errorResp) => { return new FusionIncidentReportResponse(); }));

            if (response.Result != null)
            {
                // The token is the call number and dispatch center joined with no separator.
                // Example: 123 and N give 123N.
                response.Result.RequestToken = response.Result.CallNumber + response.Result.DispatchCenter;
            }

            return response.Result;
        }

        void IListen.Stop()
        {
            // Null-conditional, so stopping before a REST client exists does nothing.
            m_restClient?.Stop();
        }

        void IListen.Start()
        {
            // Start does nothing while the REST server is already running. m_restClient is
            // dereferenced without a null check, so it must exist by this point.
            if (m_restClient.ServerRunning)
                return;

            // Run receives CancellationToken.None, so a run started here cannot be cancelled
            // through a token.
            Run(CancellationToken.None);
        }
    }
}
