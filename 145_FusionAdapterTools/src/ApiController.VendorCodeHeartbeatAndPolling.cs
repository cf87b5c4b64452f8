namespace FusionAdapterTools
{
    using BELVANIX.REST;
    using BELVANIX.REST.Models;
    using BELVANIX.Logging;
    using BELVANIX.Logging.Types;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Concurrent;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using BELVANIX.CADfusion.API;
    using BELVANIX.CADfusion.API.Models;
    using BELVANIX.CADfusion.API.Exceptions;
    using BELVANIX.CADfusion.API.Connection;
    using BELVANIX.CADfusion.API.Patterns;
    using FusionAdapterTools.Models;
    using FusionAdapterTools.Services;
    using FusionAdapterTools.AdapterInterfaces;

    internal partial class ApiController : IApiController, IHeartbeatService, IRefreshService, IPublishCallService,
        IPublishUnitService, IResourceRequestService, ICallTransferService, IPublishNonIncidentService,
        IIncidentReportService, IPublishErrorService, IListen
    {
        #region Accessing Vendor Adapter Code Safely

        /// <summary>
        /// This is a safe wrapper around the vendor adapter. Exceptions raised by the vendor code are
        /// rethrown as CAD error exceptions that carry the original message.
        /// </summary>
        /// <param name="vendorFunction">The vendor method, in the form 'vendorInterface.MethodName(parameter1, parameter2)'</param>
        /// <param name="originalMessage">The original message passed into the FusionAdapterTools SDK method</param>
        /// <param name="vendorMethodName">The name of the vendor method, used for error messages</param>
        private async Task RunVendorCodeSafely(Func<Task> vendorFunction, CADfusionMessage originalMessage, string vendorMethodName)
        {
            // The non-generic form delegates to the generic one, so both share the same exception
            // translation.
            await RunVendorCodeSafely<object>(
                async () =>
                {
                    // A null vendor task is treated as completed work rather than awaited.
                    var vendorTask = vendorFunction();
                    if (vendorTask == null)
                    {
                        return null;
                    }
                    await vendorTask;
                    return null;
                },
                originalMessage,
                vendorMethodName
            );
        }

        /// <summary>
        /// This is a safe wrapper around the vendor adapter. Exceptions raised by the vendor code are
        /// rethrown as CAD error exceptions that carry the original message.
        /// </summary>
        /// <param name="vendorFunction">The vendor method, in the form 'vendorInterface.MethodName(parameter1, parameter2)'</param>
        /// <param name="originalMessage">The original message passed into the FusionAdapterTools SDK method</param>
        /// <param name="vendorMethodName">The name of the vendor method, used for error messages</param>
        /// <remarks>The method returns the default value if the vendor method returned no task.</remarks>
        private async Task<TResult> RunVendorCodeSafely<TResult>(Func<Task<TResult>> vendorFunction, CADfusionMessage originalMessage, string vendorMethodName)
        {
            // The try covers both the vendor call and the await. Exceptions thrown before the
            // vendor's first await and faulted tasks are translated the same way.
            try
            {
                // Invoke the vendor code:
                var vendorTask = vendorFunction();
                // A vendor method may return a null task. Awaiting it would throw, so the default
                // is returned instead, e.g. null for reference types.
                if (vendorTask == null)
                {
                    return default(TResult);
                }

                var vendorResult = await vendorTask;

                return vendorResult;
            }
            catch (CADErrorWithHttpStatusCodeException cex)
            {
                // Only missing pieces are filled in. A message or reference the vendor supplied is
                // left as it is.
                if (cex.Error != null)
                {
                    if (cex.Error.Message == null)
                    {
                        // The vendor code did not include the required message in the CAD Error exception.
                        // To remedy this, the original request message is inserted into the message property of the CADException.
                        cex.Error.Message = new CompositeMessage { MessageExchangeReference = originalMessage.MessageExchangeReference, Messages = new CADfusionMessage[] { originalMessage } };
                    }
                    else if (cex.Error.Message.MessageExchangeReference == null)
                    {
                        cex.Error.Message.MessageExchangeReference = originalMessage.MessageExchangeReference;
                    }
                }
                // Rethrowing with a bare throw keeps the original exception and stack trace. This
                // catch must stay ahead of the general one, or CAD errors would be rewrapped as
                // unhandled exceptions.
                throw;
            }
            catch (Exception ex)
            {
                // The vendor code raised an exception and the API has to handle it as gracefully as possible:
                Enum errorCode = InternalServerErrors.UnhandledException;
                // ex.ToString() includes the exception type, stack trace and inner exceptions, not
                // only the message.
                string errorMessage = string.Format("An exception was thrown by the {0} method. {1}", vendorMethodName, ex.ToString());
                CompositeMessage message = new CompositeMessage { MessageExchangeReference = originalMessage.MessageExchangeReference, Messages = new CADfusionMessage[] { originalMessage } };
                throw errorCode.Exception(errorMessage, message);
            }
        }

        #endregion Accessing Vendor Adapter Code Safely
    
        // HANDLE INBOUND API NOTIFICATIONS (i.e., fire init command events):
        public async Task<ResourceRequest> FireInit(ResourceRequestResponseEventArgs e)
        {
            var originalMessage = e.Message;
            // Any reference already on the incoming message is replaced. It is set before logging
            // so the logged transmission and any error below share the same reference.
            originalMessage.MessageExchangeReference = Logger.NewMessageExchangeReference("Resource Request Response", LogContextType.UpdateFromFusionPLATFORM);

            if (LogMessageExchangeEnabled)
            {
                Logger.LogHttpTransmission(originalMessage.MessageExchangeReference, TransmissionDirection.FromCFNG, e.RawMessage);
            }

            // Handling responses is optional for the vendor. Without the interface, every response
            // is rejected as not implemented.
            ISendResourceRequests subscriber = m_vendorAdapter as ISendResourceRequests;
            if (subscriber == null)
            {
                Enum errorCode = InternalServerErrors.NotImplemented;
                string errorMessage = "Adapter does not implement ISendResourceRequests";
                CompositeMessage message = new CompositeMessage { MessageExchangeReference = originalMessage.MessageExchangeReference, Messages = new CADfusionMessage[] { originalMessage } };
                throw errorCode.Exception(errorMessage, message);
            }


            // Inspect the request response message (response from vendor), and call the appropriate operation method on the subscriber:

            // Check if the request has been cancelled
            if (originalMessage.ResourceRequest.IsCancelled)
            {
                // The resourcerequest was cancelled.
                ResourceRequestResponse update = originalMessage.ResourceRequest.ToResourceRequestResponse();
                if (update != null)
                {
                    update.TransactionInitiatingInterface = originalMessage.SourceInterface;
                }

                await RunVendorCodeSafely(() => subscriber.YourRequestCancelled(update.RequestId), originalMessage, "ISendResourceRequests.YourRequestCancelled");

                // The request is rebuilt from update after the vendor call, so it reflects update
                // as it stands then.
                originalMessage.ResourceRequest = update.ToResourceRequest();
                // The flag is set again so the returned request reports cancelled whatever the
                // conversion produced.
                originalMessage.ResourceRequest.IsCancelled = true;

                return originalMessage.ResourceRequest;
            }

            // Check if the request has been denied
            if (originalMessage.ResourceRequest.IsDenied)
            {
                // The resourcerequest was denied.
                ResourceRequestResponse update = originalMessage.ResourceRequest.ToResourceRequestResponse();
                if (update != null)
                {
                    update.TransactionInitiatingInterface = originalMessage.SourceInterface;
                }

                await RunVendorCodeSafely(() => subscriber.YourRequestDenied(update), originalMessage, "ISendResourceRequests.YourRequestDenied");

                originalMessage.ResourceRequest = update.ToResourceRequest();
                originalMessage.ResourceRequest.IsDenied = true;

                return originalMessage.ResourceRequest;
            }

            // Check if the request has been granted
            if (originalMessage.ResourceRequest.IsGranted)
            {
                // The resourcerequest was granted.
                ResourceRequestGrantedNotification update = originalMessage.ResourceRequest.ToResourceRequestResponse() as ResourceRequestGrantedNotification;
                // The as cast yields null when the converted response is not a granted
                // notification.
                if (update != null)
                {
                    update.TransactionInitiatingInterface = originalMessage.SourceInterface;
                }

                await RunVendorCodeSafely(() => subscriber.YourRequestGranted(update), originalMessage, "ISendResourceRequests.YourRequestGranted");

                originalMessage.ResourceRequest = update.ToResourceRequest();

                return originalMessage.ResourceRequest;
            }

            // This is reached only when no flag is set. When several flags are set, the first
            // branch wins: cancelled before denied before granted.
            Enum ec = InternalServerErrors.NotImplemented;
            string em = "Unknown resource request response type: not granted, cancelled, or denied";
            CompositeMessage m = new CompositeMessage { MessageExchangeReference = originalMessage.MessageExchangeReference, Messages = new ResourceRequestResponseMessage[] { originalMessage } };
            throw ec.Exception(em, m);
        }

        /// <summary>
        /// Implementation of the IHeartbeatService
        /// </summary>
        /// <param name="systemStatus">System Status</param>
        /// <param name="requestToken">The request token</param>
        /// <param name="responseToken">The response token</param>
        /// <param name="reference">The message exchange reference</param>
        /// <returns>The task containing the system status</returns>
        Task<SystemStatus> IHeartbeatService.SendHeartbeat(SystemStatus systemStatus, MessageExchangeReference reference)
        {
            // Subscribers send a request token so the hub answers with a heartbeat of its own.
            return SendHeartbeat(systemStatus, IsSubscriber ? Guid.NewGuid().ToString() : null, null, reference);
        }

        public async Task<SystemStatus> SendHeartbeat(SystemStatus systemStatus, string requestToken, string responseToken, MessageExchangeReference reference)
        {
            // This check runs before the timers are reset, so an invalid call does not postpone
            // the overdue alerts.
            if (systemStatus == null)
            {
                Logger.LogErrorWithCode(SDKError.HeartbeatNullStatus.ErrorCode(), "SendHeartbeat requires a non-null systemStatus parameter");
                throw new ArgumentNullException("systemStatus");
            }

            if (this.m_heartbeatOverdueNotificationTimer != null)
            {
                // Due time and period are in milliseconds. Each heartbeat pushes the overdue
                // notification 30 s ahead. If heartbeats stop, it fires 30 s later and then every
                // 30 s.
                this.m_heartbeatOverdueNotificationTimer.Change(30000, 30000);
            }

            // This fires 10 s after the notification, i.e. 40 s after the last heartbeat.
            if (this.m_heartbeatOverdueErrorTimer != null)
            {
                // Elevate to error if the heartbeat fails for more than 40 seconds:
                this.m_heartbeatOverdueErrorTimer.Change(40000, 40000);
            }

            Logger.LogTrace("Sending Heartbeat status {0} - {1}", systemStatus.IsOnline ? "ONLINE" : "OFFLINE", systemStatus.StatusDescription);

            HeartbeatMessage message = new HeartbeatMessage
            {
                Status = systemStatus.StatusDescription,
                RequestToken = requestToken,
                ResponseToken = responseToken,
                MessageExchangeReference = reference
            };

            // The timers were reset before this send, so the countdown runs from the attempt, not
            // from success. A failing send throws out of this method.
            var response = await this.m_cadfusionAdapter.SendHeartbeat(message);

            // IsOnline is always true once the send returns. The description is null when the
            // response carries no content.
            return new SystemStatus
            {
                IsOnline = true,
                StatusDescription = response != null && response.ContentObject != null ? response.ContentObject.Status : null
            };
        }

        #region SimplePokker

        /// <summary>
        /// Starts Polling
        /// </summary>
        /// <param name="cancellationToken">The Cancellation Token</param>
        /// <returns>The result of an async operation</returns>
        async Task PollSnapshots(CancellationToken cancellationToken)
        {
            // Polling is set up only when the adapter can supply snapshots and there is either a
            // startup refresh or a positive interval.
            if (m_vendorAdapter is FusionAdapterTools.AdapterInterfaces.IPollSnapshot &&
                (this.RefreshOnStartup == true || (this.SnapshotPollingIntervalSeconds != null && this.SnapshotPollingIntervalSeconds.Value > 0)))
            {
                var pokeradapter = (FusionAdapterTools.AdapterInterfaces.IPollSnapshot)m_vendorAdapter;

                // A null minimum idle time becomes a zero TimeSpan.
                var Poker = new SimplePoller(m_cadfusionAdapter, pokeradapter, cancellationToken,
                    this.SnapshotPollingMinimumIdleSeconds == null ? new TimeSpan() : TimeSpan.FromSeconds(this.SnapshotPollingMinimumIdleSeconds.Value),
                    this.SnapshotAlwaysRefresh);
                    
                // The startup snapshot is fetched and sent before periodic polling starts, so it
                // comes first.
                if (RefreshOnStartup == true)
                {
                    var initialSnapshot = await Poker.GetSnapshotFromClient();
                    if (initialSnapshot != null)
                    {
                        m_cadfusionAdapter.SendRefresh(initialSnapshot.Calls, initialSnapshot.Units);
                    }
                    else
                    {
                        Logger.LogErrorWithCode(ApiControllerRuntimeErrors.PollSnapshotReturnedNull.ErrorCode(), "PollSnapshot returned null instead of a snapshot object");
                    }
                }

                if (this.SnapshotPollingIntervalSeconds != null)
                {
                    Poker.StartPolling(TimeSpan.FromSeconds(this.SnapshotPollingIntervalSeconds.Value));
                }
            }
        }
        #endregion SimplePokker
    }
}
