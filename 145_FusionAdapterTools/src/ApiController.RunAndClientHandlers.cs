/*
 * Runs the controller's listening loop and turns inbound platform messages into calls on the
 * vendor adapter. Run either runs the heartbeat test, or starts overdue-heartbeat timers for
 * publishing adapters and starts snapshot polling. When listener prefixes exist, it wires the
 * heartbeat callback, the refresh event and the client subscriptions, awaits the REST listener on
 * the first prefix, and unwires them in a finally block. With no prefixes it idles until
 * cancelled. The unit, call and non-incident handlers convert each message into the adapter's
 * model, require the matching adapter interface, call it through RunVendorCodeSafely and convert
 * the reply back, throwing a coded exception that carries a CompositeMessage when the interface is
 * missing or the reply is null.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using BELVANIX.CADfusion.API;
using BELVANIX.CADfusion.API.Models;
using BELVANIX.CADfusion.API.Patterns;
using BELVANIX.Logging;
using BELVANIX.Logging.Types;
using BELVANIX.REST;
using BELVANIX.REST.Models;
using FusionAdapterTools.AdapterInterfaces;
using FusionAdapterTools.Models;
using FusionAdapterTools.Services;
using Unit = FusionAdapterTools.Models.Unit;

namespace FusionAdapterTools
{
    partial class ApiController : IApiController
        //all of these services are used internally by the ApiController.
        , IHeartbeatService
        , IRefreshService
        , IPublishCallService
        , IPublishUnitService
        , IResourceRequestService
        , ICallTransferService
        , IPublishNonIncidentService
        , IIncidentReportService
        , IPublishErrorService
        , IListen
    {

        /// <summary>
        /// Callback for the notification timer that Run creates with a 30-second due time and
        /// period; it only writes a trace entry.
        /// </summary>
        private void HeartbeatOverdueNotificationTimerHandler(object state)
        {
            Logger.LogTrace("SendHeartbeat() call is expected soon");
        }

        /// <summary>
        /// Callback for the error timer that Run starts at 40 seconds and repeats every 40 seconds,
        /// so on the first cycle this error follows the 30-second trace notice by 10 seconds.
        /// </summary>
        private void HeartbeatOverdueErrorTimerHandler(object state)
        {
            Logger.LogError("SendHeartbeat() call is overdue");
        }

        private static readonly TimeSpan TenSeconds = TimeSpan.FromSeconds(10);

        /// <summary>
        /// Run's task is not awaited, so Start returns as soon as Run first yields, and the token
        /// it passes can never be cancelled.
        /// </summary>
        void IListen.Start()
        {
            Run(CancellationToken.None);
        }

        void IListen.Stop()
        {
            // The null-conditional call makes Stop do nothing when there is no REST client.
            m_restClient?.Stop();
        }

        internal async Task Run(CancellationToken cancellationToken = default(CancellationToken))
        {
            // Test mode replaces the whole normal path: no timers, no snapshot polling and no
            // listener are set up.
            if (IsHeartbeatTest)
            {
                await RunHeartbeatTest();
            }
            else
            {
                // Overdue timers are created only for adapters that implement IPublisher.
                if (m_vendorAdapter is IPublisher)
                {
                    m_heartbeatOverdueNotificationTimer = new Timer(HeartbeatOverdueNotificationTimerHandler, null, TimeSpan.FromSeconds(30), TimeSpan.FromSeconds(30));
                    m_heartbeatOverdueErrorTimer = new Timer(HeartbeatOverdueErrorTimerHandler, null, TimeSpan.FromSeconds(40), TimeSpan.FromSeconds(40));
                }

                // Polling starts before any listener wiring, so it runs whether or not prefixes
                // are configured.
                PollSnapshots(cancellationToken);

                // Only the first prefix is used; with two prefixes configured, the listener runs
                // on the first and the second is ignored.
                if (m_prefixes != null && m_prefixes.Count() > 0)
                {
                    // The heartbeat callback, refresh handler and client subscriptions are
                    // attached before RunAsync, so nothing arrives while unhandled; the finally
                    // block detaches all three.
                    m_restClient.OnHeartbeatReceivedAsync = ReceiveHeartbeat;
                    m_cadfusionAdapter.RefreshRequested += CadfusionAdapterOnRefreshRequested;
                    SubscribeToCADfusionClient();
                    try
                    {
                        await m_restClient.RunAsync(m_prefixes.First());
                    }
                    catch (OperationCanceledException)
                    {
                        // Cancellation ends Run quietly; the finally block still runs before this
                        // return.
                        return;
                    }
                    catch (Exception ex)
                    {
                        // Any other listener failure is logged as Critical and swallowed, and Run
                        // then returns after the finally block, so the listener is not restarted.
                        Logger.Log(LogMessageSeverity.Critical, "Exception trying to run REST listener. " + ex, ex);
                    }
                    finally
                    {
                        // Each detach checks its own field for null before touching it.
                        if (m_restClient != null)
                            m_restClient.OnHeartbeatReceivedAsync = null;
                        if (m_cadfusionClient != null)
                            UnsubscribeFromCADfusionClient();
                        if (m_cadfusionAdapter != null)
                            m_cadfusionAdapter.RefreshRequested -= CadfusionAdapterOnRefreshRequested;
                    }
                    // This return means the idle loop below is reached only when no prefixes are
                    // configured.
                    return;
                }

                // Waits in 100 ms steps; Task.Delay throws OperationCanceledException once the
                // token is cancelled, which ends Run. With the token from Start this loop never
                // ends.
                while (true)
                {
                    try
                    {
                        await Task.Delay(100, cancellationToken);
                    }
                    catch (OperationCanceledException)
                    {
                        return;
                    }
                }
            }
        }

        private async Task<NonIncidentNotificationMessage> CreateAndSendNonIncidentMessage(NonIncidentEventArgs arg)
        {
            //the message event args from the CADfusion client need to be converted into an adapter interface class
            //we will do that conversion here and establish the message exchange reference
            var message = arg.NotificationMessage;
            // The reference is written onto the incoming message before it is wrapped, so the
            // wrapper, the adapter call and any error CompositeMessage all share it.
            message.MessageExchangeReference = Logger.NewMessageExchangeReference(typeof(NonIncidentNotificationMessage).Name, LogContextType.UpdateFromFusionPLATFORM);
            var fusionNotificationMessage = new FusionNonIncidentNotificationMessage(message);
            fusionNotificationMessage.TransactionInitiatingInterface = message.SourceInterface;

            // The as-cast gives null when the adapter lacks the interface; that case is reported
            // as a NotImplemented server error with the original message attached.
            var adapter = m_vendorAdapter as IReceiveNonIncidentMessages;
            if (adapter == null)
            {
                const InternalServerErrors error = InternalServerErrors.NotImplemented;
                var description = "Adapter does not implement IReceiveNonIncidentMessages interface";
                var errorMessage = new CompositeMessage { Messages = new[] { message }, MessageExchangeReference = message.MessageExchangeReference };
                throw error.Exception(description, errorMessage);
            }

            var fusionResponse = await RunVendorCodeSafely(() => adapter.NonIncidentMessageReceived(fusionNotificationMessage, message.MessageExchangeReference),
                                 message, // <- description parameter: message subscriber should receive (in this case NonIncident Message)
                                 "IReceiveNonIncidentMessages.NonIncidentMessageReceived"); // < -providing context on how long it took
            // A null reply is logged with its error code and then thrown as NoNonIncidentMessage,
            // so the caller never receives null.
            if (fusionResponse == null)
            {
                //if the Adapter returns null, then the returned message refers to the received message, rather than what it should return
                Logger.LogErrorWithCode(ImplementationErrors.NoNonIncidentMessage.ErrorCode(), "Adapter SHOULD return a Message in IReceiveNonIncidentMessages.NonIncidentMessageReceived.");

                const ImplementationErrors error = ImplementationErrors.NoNonIncidentMessage;
                var description = "The IUpdateUnitStatus.NonIncidentMessageReceived method did not return a message. This method should return the Non-Incident message Received.";
                var errorMessage = new CompositeMessage { Messages = new[] { message }, MessageExchangeReference = message.MessageExchangeReference };
                throw error.Exception(description, errorMessage);
            }

            // Only the NonIncidentNotificationMessage inside the adapter's reply is converted and
            // returned.
            var convertedMessage = Conversion.FusionNonIncidentNotificationToNonIncidentNotification(fusionResponse.NonIncidentNotificationMessage);
            return convertedMessage;
        }

        /// <summary>
        /// Run assigns this as the REST client's heartbeat callback for as long as the listener
        /// runs.
        /// </summary>
        private async Task ReceiveHeartbeat(HeartbeatEventArgs heartbeatEventArgs)
        {
            var message = heartbeatEventArgs.Heartbeat;
            message.MessageExchangeReference = Logger.NewMessageExchangeReference("Heartbeat", LogContextType.UpdateFromFusionPLATFORM);
            // The system status handed to the adapter is built from the inbound heartbeat, with
            // its status text copied as the description.
            var systemStatus = new FusionAdapterTools.Models.SystemStatus
            {
                IsOnline = true,//the REST service can only receive messages if we are online; we could not be at this point in the code if we were not online.
                StatusDescription = message.Status
            };

            // Unlike the other handlers, the error here carries an empty Messages array, because
            // the heartbeat itself is not placed in it.
            var adapter = m_vendorAdapter as IReceiveHeartbeats;
            if (adapter == null)
            {
                const InternalServerErrors error = InternalServerErrors.NotImplemented;
                var description = "Adapter does not implement IReceiveHeartbeats interface";
                var errorMessage = new CompositeMessage { Messages = new CADfusionMessage[0], MessageExchangeReference = message.MessageExchangeReference };
                throw error.Exception(description, errorMessage);
            }

            //this gets fired on a separate task from the heartbeat delay boilerplate code
            await adapter.FusionHeartbeatReceived(systemStatus, message.MessageExchangeReference);

            // A response is solicited only when the heartbeat carries a request token and no
            // response token, meaning it is a request rather than a reply; for example, a request
            // token with an empty response token triggers SolicitHeartbeatAsync with that request
            // token, while a heartbeat carrying both triggers nothing. The adapter call above is
            // awaited directly rather than through RunVendorCodeSafely, so its exceptions reach
            // the REST client.
            if (!string.IsNullOrEmpty(message.RequestToken) && string.IsNullOrEmpty(message.ResponseToken))
            {
                //assume we are not actively waiting for a response to requested heartbeat,
                //so make our own new thread to solicit a response heartbeat
                //this is 'fire and forget'
                SolicitHeartbeatAsync(message.RequestToken);
            }
        }

        /// <summary>
        /// The raw transmission is logged under the reference the message arrived with, before
        /// RunUpdateUnitThroughVendorAdapter replaces it.
        /// </summary>
        private async Task<CADUnit> CreateAndSendUnitStatusUpdate(UnitEventArgs unitEventArgs)
        {
            var message = unitEventArgs.Message;
            if (LogMessageExchangeEnabled)
                Logger.LogHttpTransmission(message.MessageExchangeReference, TransmissionDirection.FromCFNG, unitEventArgs.RawMessage);

            return await RunUpdateUnitThroughVendorAdapter(message);
        }

        private async Task<CADUnit> RunUpdateUnitThroughVendorAdapter(UpdateUnitMessage message)
        {
            // Overwrites the incoming reference, so the adapter call and any error use a different
            // reference from the raw transmission log written just before.
            message.MessageExchangeReference = Logger.NewMessageExchangeReference("Update unit", LogContextType.UpdateFromFusionPLATFORM);
            var unitUpdate = Conversion.ToUnitUpdateFromCADUnit(message.Unit);
            unitUpdate.TransactionInitiatingInterface = message.SourceInterface;

            var subscriber = m_vendorAdapter as IUpdateUnitStatus;
            if (subscriber == null)
            {
                const InternalServerErrors error = InternalServerErrors.NotImplemented;
                var description = "Adapter does not implement IUpdateUnitStatus interface";
                var errorMessage = new CompositeMessage { Messages = new[] { message }, MessageExchangeReference = message.MessageExchangeReference };
                throw error.Exception(description, errorMessage);
            }

            // A null unit from the adapter is logged with its code and thrown as NoResponseUnit;
            // callers never get a null CADUnit.
            Unit fusionUnit = null;
            fusionUnit = await RunVendorCodeSafely(() => subscriber.FusionUnitUpdateReceived(unitUpdate, message.MessageExchangeReference),
                                 message, // <- description parameter: message subscriber should receive
                                 "IUpdateUnitStatus.FusionUnitUpdateReceived"); // < -providing context on how long it took
            if (fusionUnit == null)
            {
                //if the Adapter returns null, then the returned unit refers to the received unit, rather than what it should return
                Logger.LogErrorWithCode(ImplementationErrors.NoResponseUnit.ErrorCode(), "Adapter SHOULD return a Unit in IUpdateUnitStatus.FusionUnitUpdateReceived.");

                const ImplementationErrors error = ImplementationErrors.NoResponseUnit;
                var description = "The IUpdateUnitStatus.FusionUnitUpdateReceived method did not return a unit. This method should return the updated unit with any modifications that were needed to save it to CAD.";
                var errorMessage = new CompositeMessage { Messages = new[] { message }, MessageExchangeReference = message.MessageExchangeReference };
                throw error.Exception(description, errorMessage);
            }

            // The adapter's returned unit, with any changes it made, is converted back to the
            // CADfusion model for the reply.
            var convertedUnit = Conversion.ToCADUnitFromUnit(fusionUnit);
            return convertedUnit;
        }

        /// <summary>
        /// Follows the same steps as the unit path: raw logging when enabled, then the adapter
        /// call.
        /// </summary>
        private async Task<BELVANIX.CADfusion.API.Models.CADCall> CreateAndSendCallStatusUpdate(CallEventArgs callEventArgs)
        {
            var message = callEventArgs.Message;
            if (LogMessageExchangeEnabled)
                Logger.LogHttpTransmission(message.MessageExchangeReference, TransmissionDirection.FromCFNG, callEventArgs.RawMessage);

            return await RunUpdateCallThroughVendorAdapter(message);
        }

        private async Task<BELVANIX.CADfusion.API.Models.CADCall> RunUpdateCallThroughVendorAdapter(UpdateCallMessage message)
        {
            //the message event args from the CADfusion client need to be converted into an adapter interface class
            var callUpdate = Conversion.ToCallUpdateFromCADCall(message.Call);
            // No new exchange reference is made here, so the adapter call, the raw log and any
            // error all keep the reference the call message arrived with.
            callUpdate.TransactionInitiatingInterface = message.SourceInterface;

            // The as-cast gives null when the adapter lacks IUpdateCalls; that case is thrown as
            // NotImplemented with the original message attached.
            var subscriber = m_vendorAdapter as IUpdateCalls;
            if (subscriber == null)
            {
                const InternalServerErrors error = InternalServerErrors.NotImplemented;
                var description = "Adapter does not implement IUpdateCalls interface";
                var errorMessage = new CompositeMessage { Messages = new[] { message }, MessageExchangeReference = message.MessageExchangeReference };
                throw error.Exception(description, errorMessage);
            }

            Call fusionCall = null;
            fusionCall = await RunVendorCodeSafely(() => subscriber.FusionCallUpdateReceived(callUpdate, message.MessageExchangeReference),
                                 message, // <- description parameter: message subscriber should receive
                                 "IUpdateCalls.FusionCallUpdatedReceived"); // < -providing context on how long it took
            // A null call is logged with its code and thrown as NoResponseCall, so a missing reply
            // never reaches the caller as null.
            if (fusionCall == null)
            {
                //if the Adapter returns null, then the returned call refers to the received call, rather than what it should return
                Logger.LogErrorWithCode(ImplementationErrors.NoResponseCall.ErrorCode(), "Adapter SHOULD return a Call in IUpdateCalls.FusionCallUpdateReceived.");

                const ImplementationErrors error = ImplementationErrors.NoResponseCall;
                var description = "The IUpdateCalls.FusionCallUpdateReceived method did not return a Call. This method should return the updated call with any modifications that were needed to save it to CAD.";
                var errorMessage = new CompositeMessage { Messages = new[] { message }, MessageExchangeReference = message.MessageExchangeReference };
                throw error.Exception(description, errorMessage);
            }

            // The returned call, including any changes the adapter made, is converted back to the
            // CADfusion model.
            var convertedCall = Conversion.ToCADCallFromCall(fusionCall);
            return convertedCall;
        }
    }
}
