/*
 * Queues outbound CADfusion messages and sends them from one long-running background loop,
 * completing a task per message with the response or an error. TryQueueMessage wraps a message
 * with a completion source and its queue time and hands it to the aggregator. The loop started by
 * the constructor takes batches from the aggregator and sends each batch's messages in parallel,
 * dispatching them by their concrete wrapper type. Each send may be refused as stale, resent after
 * a delay while HandleResponse reports an unhandled result without an error, or dropped when the
 * service is paused mid-resend. Pause and Resume share a flag and two events with the loop and the
 * resend wait, and Dispose cancels the token that ends the loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using BELVANIX.CADfusion.API.Connection.QueuingUtils;
using BELVANIX.CADfusion.API.Models;
using BELVANIX.REST;
using BELVANIX.REST.Models;
using BELVANIX.REST.Utility;
using CompositeMessage = BELVANIX.CADfusion.API.Models.CompositeMessage;
using CompositeResponseMessage = BELVANIX.CADfusion.API.Models.CompositeResponseMessage;
using ResourceRequestMessage = BELVANIX.CADfusion.API.Models.ResourceRequestMessage;
using ResourceRequestResponseMessage = BELVANIX.CADfusion.API.Models.ResourceRequestResponseMessage;

namespace BELVANIX.CADfusion.API.Connection
{
    /// <summary>
    /// Callers get a Task per message that completes once sending finishes. MessageFailed is raised
    /// only for messages failed as stale or after the resend limit, not for pause cancellations or
    /// for error responses returned before the limit.
    /// </summary>
    public class CADfusionMessageService : ICADfusionMessageService, IDisposable, ICanLogMessage
    {
        /// <summary>
        /// Error code put in the response when a message is refused for waiting in the queue longer
        /// than RefreshOnStaleQueueTime.
        /// </summary>
        private const string FailureToSendWithinStaleMessageTimeoutErrorCode = "CMS-STL-MSG-TMT";
        /// <summary>
        /// The code and text pairs below label the inner exceptions of an AggregateException caught
        /// while handling a response; LogAggregateException picks one pair per exception type.
        /// </summary>
        private const string HTTPREQUEST_ERROR_CODE = "CFC_HAE_01";
        private const string REQUEST_ERROR_LOG_MESSAGE = "HttpRequestException";
        private const string INPUTOUTPUT_ERROR_CODE = "CFC_HAE_02";
        private const string INPUTOUTPUT_ERROR_LOG_MESSAGE = "IOException";
        private const string WEB_ERROR_CODE = "CFC_HAE_03";
        private const string WEB_ERROR_LOG_MESSAGE = "WebException";
        private const string SOCKET_ERROR_CODE = "CFC_HAE_04";
        private const string SOCKET_ERROR_LOG_MESSAGE = "SocketException";
        private const string OPERATIONCANCELLED_ERROR_CODE = "CFC_HAE_05";
        private const string OPERATIONCANCELLED_ERROR_LOG_MESSAGE = "OperationCanceledException";
        private const string TASKCANCELED_ERROR_CODE = "CFC_HAE_06";
        private const string TASKCANCELED_ERROR_LOG_MESSAGE = "TaskCanceledException";
        private const string AGGREGATE_ERROR_CODE = "CFC_HAE_10";
        private const string AGGREGATE_ERROR_LOG_MESSAGE = "Faulted message:";
        private readonly ISendMessageClient m_cadfusion;
        private readonly IOutboundConnection m_outboundConnection;
        /// <summary>
        /// Shared between TryQueueMessage, which adds to it with TryAdd, and the background loop,
        /// which removes batches with Take; Clear also goes straight to it.
        /// </summary>
        protected readonly IMessageAggregator Aggregator;
        private readonly IMessageConflictChecker<CADfusionMessageWithSendInformation> m_conflictChecker;
        /// <summary>
        /// Limit on resends after the first send, which is not counted; see the trace in
        /// ProcessMessage.
        /// </summary>
        private readonly int m_maxSendAttempts;
        private readonly TimeSpan m_delayBetweenSendAttempts;
        /// <summary>
        /// Longest time a message may wait in the queue before ProcessMessage fails it unsent;
        /// zero, the constructor default, turns the check off.
        /// </summary>
        protected TimeSpan RefreshOnStaleQueueTime { get; private set; }
        public event EventHandler MessageFailed;

        /// <summary>
        /// Empties only the aggregator; a batch the loop has already taken is held in its local
        /// variable and is still sent.
        /// </summary>
        public virtual void Clear()
        {
            Aggregator.Clear();
        }

        /// <summary>
        /// The shorter constructors use these values: one resend, no delay between sends, and no
        /// stale check, since they leave RefreshOnStaleQueueTime at zero.
        /// </summary>
        protected static readonly int DefaultNumRetries = 1;
        protected static readonly TimeSpan NoDelay = TimeSpan.Zero;

        public CADfusionMessageService(ICADfusionConnection cadfusionConnection, IMessageAggregator aggregator)
            : this(cadfusionConnection, aggregator, new NullCADfusionMessageConflictChecker()) { }

        public CADfusionMessageService(ICADfusionConnection cadfusionConnection, IMessageAggregator aggregator, IMessageConflictChecker<CADfusionMessageWithSendInformation> conflictChecker)
            : this(cadfusionConnection, aggregator, conflictChecker, DefaultNumRetries, NoDelay) { }

        /// <summary>
        /// Cancelled only by Dispose; its token is checked by the send loop and passed to the pause
        /// wait and to the aggregator's Take.
        /// </summary>
        private readonly CancellationTokenSource m_cancellationTokenSource = new CancellationTokenSource();

        /// <summary>
        /// Shared with the loop and ProcessMessage: the loop sends a batch only while this is true,
        /// and a pending resend is dropped when it is false.
        /// </summary>
        private bool m_canSendMessages = true;
        /// <summary>
        /// Waited on by the loop only while paused, and Resume sets it to release that wait; it
        /// starts unset but is not waited on before the first Pause.
        /// </summary>
        private ManualResetEventSlim m_resumeFromPauseEvent = new ManualResetEventSlim();
        /// <summary>
        /// Serves as an interruptible sleep for the resend delay: Pause sets it so a waiting resend
        /// wakes at once, and Resume resets it so later delays run in full.
        /// </summary>
        private ManualResetEventSlim m_pauseEvent = new ManualResetEventSlim();

        // This should be used to pause and resume the message service to make sure that changes in the configuration are kept up to date.
        public void Pause()
        {
            // The flag is cleared first, so a resend woken by the pause event below already sees
            // the service as paused.
            m_canSendMessages = false;
            m_resumeFromPauseEvent.Reset();
            m_pauseEvent.Set();
        }

        public void Resume()
        {
            // The flag is set before the resume event, so the released loop sees sending as
            // allowed and sends the batch it holds.
            m_canSendMessages = true;
            m_resumeFromPauseEvent.Set();
            m_pauseEvent.Reset();
        }

        /// <summary>
        /// Only aggregator is checked for null; cadfusionConnection is read for its client and is
        /// used for all logging.
        /// </summary>
        public CADfusionMessageService(
            ICADfusionConnection cadfusionConnection,
            IMessageAggregator aggregator,
            IMessageConflictChecker<CADfusionMessageWithSendInformation> conflictChecker,
            int maxSendAttempts,
            TimeSpan delayBetweenSendAttempts,
            TimeSpan refreshOnStaleQueueTime = new TimeSpan())
        {
            if (aggregator == null)
            {
                throw new ArgumentNullException("aggregator");
            }

            m_outboundConnection = cadfusionConnection;
            Aggregator = aggregator;
            m_conflictChecker = conflictChecker;
            m_maxSendAttempts = maxSendAttempts;
            m_delayBetweenSendAttempts = delayBetweenSendAttempts;
            m_cadfusion = cadfusionConnection.CADfusionClient;
            RefreshOnStaleQueueTime = refreshOnStaleQueueTime;
            // Started last, after every field the loop reads is assigned. LongRunning hints to the
            // default scheduler that this blocking loop should get its own thread, and passing the
            // token means a service disposed before the task starts never runs it.
            Task.Factory.StartNew(
                ProcessSendQueue,
                m_cancellationTokenSource.Token,
                TaskCreationOptions.LongRunning,
                TaskScheduler.Default);
        }

        /// <summary>
        /// Runs on the background task until Dispose. Each pass waits out a pause, takes a batch if
        /// none is held, and sends it unless a pause arrived during the Take.
        /// </summary>
        private void ProcessSendQueue()
        {
            // Kept outside the loop so a batch taken just before a pause is sent after Resume
            // instead of being lost. A batch whose sending threw is dropped, so it is not sent
            // again on the next pass.
            CADfusionMessageWithSendInformation[] messages = null;
            while (!m_cancellationTokenSource.IsCancellationRequested)
            {
                try
                {
                    // Throws on cancellation so the catch below logs it, and the while condition
                    // then ends the loop.
                    m_cancellationTokenSource.Token.ThrowIfCancellationRequested();
                    if (!m_canSendMessages)
                    {
                        // Blocks until Resume; the token lets Dispose end this wait with an
                        // OperationCanceledException.
                        m_resumeFromPauseEvent.Wait(m_cancellationTokenSource.Token);
                    }

                    if (messages == null)
                    {
                        // The conflict checker goes to the aggregator with the token; the shorter
                        // constructors supply NullCADfusionMessageConflictChecker.
                        messages = Aggregator.Take(m_cancellationTokenSource.Token, m_conflictChecker).ToArray();
                    }

                    // Checked again because Pause may have been called while Take waited; the held
                    // batch then goes out on a later pass after Resume.
                    if (m_canSendMessages)
                    {
                        m_cancellationTokenSource.Token.ThrowIfCancellationRequested();
                        ProcessMessagesInParallel(messages);
                        messages = null;
                    }
                }
                catch (OperationCanceledException)
                {
                    ((ICanLogMessage)this).Log(LogMessageSeverity.Trace,
                        "CADfusionMessageService.ProcessSendQueue - Task was canceled. Message was not sent to CADfusion.",
                        null);
                }
                catch (Exception ex)
                {
                    ((ICanLogMessage)this).Log(LogMessageSeverity.Info, "An error occurred while processing a message in the CADfusionMessageService", ex);
                    messages = null;
                }
            }
        }

        /// <summary>
        /// Blocks until every message in the batch has been handled, so the loop takes no new batch
        /// while a send or resend delay from this one is still running. Each item is matched
        /// against the closed generic wrapper types in turn and passed to ProcessMessage&lt;T&gt;,
        /// which needs the typed completion source that the non-generic base lacks.
        /// </summary>
        private void ProcessMessagesInParallel(CADfusionMessageWithSendInformation[] messages)
        {
            // Class generics are not variant, so a wrapper matches only its exact type argument;
            // an item of a type not listed here passes through without being sent or completed.
            Parallel.ForEach(messages, (cadfusionMessage =>
            {
                var onlyCADfusionMessage = cadfusionMessage as CADfusionMessageWithSendInformation<CompositeMessage>;
                if (onlyCADfusionMessage != null)
                {
                    ProcessMessage(onlyCADfusionMessage);
                    return;
                }

                var compositeResponseMessage = cadfusionMessage as CADfusionMessageWithSendInformation<CompositeResponseMessage>;
                if (compositeResponseMessage != null)
                {
                    ProcessMessage(compositeResponseMessage);
                    return;
                }

                var resourceRequestCADMessage = cadfusionMessage as CADfusionMessageWithSendInformation<ResourceRequestMessage>;
                if (resourceRequestCADMessage != null)
                {
                    ProcessMessage(resourceRequestCADMessage);
                    return;
                }

                var resourceRequestResponseCADMessage = cadfusionMessage as CADfusionMessageWithSendInformation<ResourceRequestResponseMessage>;
                if (resourceRequestResponseCADMessage != null)
                {
                    ProcessMessage(resourceRequestResponseCADMessage);
                    return;
                }

                var mapRequestCADMessage = cadfusionMessage as CADfusionMessageWithSendInformation<CADErrorMessage>;
                if (mapRequestCADMessage != null)
                {
                    ProcessMessage(mapRequestCADMessage);
                    return;
                }

                var sendMapResponseCADMessage = cadfusionMessage as CADfusionMessageWithSendInformation<CADErrorResponseMessage>;
                if (sendMapResponseCADMessage != null)
                {
                    ProcessMessage(sendMapResponseCADMessage);
                    return;
                }

                // Call Creation	
                var verifyAddressRequestCADMessage = cadfusionMessage as CADfusionMessageWithSendInformation<CreateCallMessage>;
                if (verifyAddressRequestCADMessage != null)
                {
                    ProcessMessage(verifyAddressRequestCADMessage);
                    return;
                }

                // Call Creation Response	
                var verifyAddressResponseCADMessage = cadfusionMessage as CADfusionMessageWithSendInformation<CreateCallResponseMessage>;
                if (verifyAddressResponseCADMessage != null)
                {
                    ProcessMessage(verifyAddressResponseCADMessage);
                    return;
                }

                // Unit Update	
                var unitStatusUpdateCADMessage = cadfusionMessage as CADfusionMessageWithSendInformation<UpdateUnitMessage>;
                if (unitStatusUpdateCADMessage != null)
                {
                    ProcessMessage(unitStatusUpdateCADMessage);
                    return;
                }

                // Unit Update Response	
                var unitStatusUpdateResponseCADMessage = cadfusionMessage as CADfusionMessageWithSendInformation<UpdateUnitResponseMessage>;
                if (unitStatusUpdateResponseCADMessage != null)
                {
                    ProcessMessage(unitStatusUpdateResponseCADMessage);
                    return;
                }

                // Call Update	
                var incidentUpdateCADMessage = cadfusionMessage as CADfusionMessageWithSendInformation<UpdateCallMessage>;
                if (incidentUpdateCADMessage != null)
                {
                    ProcessMessage(incidentUpdateCADMessage);
                    return;
                }

                // Call Update Response	
                var incidentUpdateResponseCADMessage = cadfusionMessage as CADfusionMessageWithSendInformation<UpdateCallResponseMessage>;
                if (incidentUpdateResponseCADMessage != null)
                {
                    ProcessMessage(incidentUpdateResponseCADMessage);
                    return;
                }

                // Non Incident Message Response	
                var nonIncidentMessageRequestResponseCADMessage = cadfusionMessage as CADfusionMessageWithSendInformation<NonIncidentMessageResponseMessage>;
                if (nonIncidentMessageRequestResponseCADMessage != null)
                {
                    ProcessMessage(nonIncidentMessageRequestResponseCADMessage);
                    return;
                }

                // Non Incident Notification Response	
                var nonIncidentNotificationResponseCADMessage = cadfusionMessage as CADfusionMessageWithSendInformation<NonIncidentNotificationResponseMessage>;
                if (nonIncidentNotificationResponseCADMessage != null)
                {
                    ProcessMessage(nonIncidentNotificationResponseCADMessage);
                    return;
                }

                // Interop Response Message	
                var interopResponseCADMessage = cadfusionMessage as CADfusionMessageWithSendInformation<InteropResponseMessage>;
                if (interopResponseCADMessage != null)
                {
                    ProcessMessage(interopResponseCADMessage);
                    return;
                }

                // Query Report Response Message	
                var queryReportResultCADMessage = cadfusionMessage as CADfusionMessageWithSendInformation<QueryReportResponseMessage>;
                if (queryReportResultCADMessage != null)
                {
                    ProcessMessage(queryReportResultCADMessage);
                    return;
                }

                // Generic CADfusionMessage	
                var cadCadfusionMessage = cadfusionMessage as CADfusionMessageWithSendInformation<CADfusionMessage>;
                if (cadCadfusionMessage != null)
                {
                    ProcessMessage(cadCadfusionMessage);
                    return;
                }

                var cadCadfusionResponseMessage = cadfusionMessage as CADfusionMessageWithSendInformation<CADfusionResponseMessage>;
                if (cadCadfusionResponseMessage != null)
                {
                    ProcessMessage(cadCadfusionResponseMessage);
                    return;
                }

            }));
        }

        /// <summary>
        /// Returns null rather than a task when the aggregator refuses the message, so callers must
        /// check for null. T is not restricted here, but only the wrapper types listed in
        /// ProcessMessagesInParallel are ever sent, and QueuedTime starts the stale-queue timer.
        /// </summary>
        public virtual Task<Response<T>> TryQueueMessage<T>(CADfusionMessage message)
        {
            var cadfusionMessageWithSendInformation = new CADfusionMessageWithSendInformation<T>()
            {
                Message = message,
                TaskCompletionSource = new TaskCompletionSource<Response<T>>(),
                QueuedTime = DateTimeOffset.UtcNow
            };

            bool didQueueMessage = Aggregator.TryAdd(cadfusionMessageWithSendInformation);
            if (!didQueueMessage)
            {
                this.Log(LogMessageSeverity.Warn, "Failed to queue message to send to CADfusion.", null, message.MessageExchangeReference);
                return null;
            }

            return cadfusionMessageWithSendInformation.TaskCompletionSource.Task;
        }

        /// <summary>
        /// Blocking call made on a Parallel.ForEach worker thread; resends call it again with the
        /// same message object.
        /// </summary>
        private Response<T> SendMessage<T>(CADfusionMessage cadFusionMessage) where T : new()
        {
            this.Log(LogMessageSeverity.Trace, 
                "Sending message to CADfusion", null, 
                cadFusionMessage.MessageExchangeReference);
            return m_cadfusion.SendCADfusionMessageSynchronously<T>(cadFusionMessage);
        }

        /// <summary>
        /// Each return path completes the caller's task one way: with a stale-queue error, as
        /// cancelled on pause, with the last response, or with the resend-limit error.
        /// </summary>
        private void ProcessMessage<T>(CADfusionMessageWithSendInformation<T> cadfusionMessage) where T : CADfusionMessage, new()
        {
            // Check time already waited in the queue to see if we need to fail without trying to send.
            if ((TimeSpan.Zero != RefreshOnStaleQueueTime) && (DateTimeOffset.UtcNow - cadfusionMessage.QueuedTime) > RefreshOnStaleQueueTime)
            {
                // Example: with a 30 second stale time, a message queued 45 seconds ago gets this
                // error and is never sent. The reported wait reads the clock again, so it can be
                // slightly longer than the one tested.
                cadfusionMessage.TaskCompletionSource.TrySetResult(new Response<T>
                {
                    Error = new ErrorMessage()
                    {   
                        Code = FailureToSendWithinStaleMessageTimeoutErrorCode,
                        Error = $"The message waited in the send queue for {(DateTimeOffset.UtcNow - cadfusionMessage.QueuedTime).ToPrettyFormat()} which is longer than the configured maximum stale queue time {RefreshOnStaleQueueTime.ToPrettyFormat()}."
                    },
                });
                MessageFailed.InvokeEvent(this, EventArgs.Empty);
                return;
            }

            // This first send is not counted in NumSendAttempts, which starts at zero.
            Response<T> response = SendMessage<T>(cadfusionMessage.Message);

            ErrorMessage handledResponseError;
            bool handled;
            // Resends only while the response was not handled, no error was reported and the
            // resend count is below the limit. Trace with m_maxSendAttempts 1: the first send is
            // unhandled, 0 < 1 so a resend follows and the count becomes 1; if that is still
            // unhandled, 1 < 1 fails and the loop ends after two sends. A non-null error ends the
            // loop at once.
            while (!(handled = HandleResponse(response, cadfusionMessage.Message.MessageExchangeReference, out handledResponseError))
                   && (null == handledResponseError)
                   && cadfusionMessage.NumSendAttempts < m_maxSendAttempts)
            {

                this.Log(LogMessageSeverity.Debug, "Resending message after configured delay of "
                    + m_delayBetweenSendAttempts.ToPrettyFormat(), 
                    null, cadfusionMessage.Message.MessageExchangeReference);
                // Sleeps the delay, or wakes early when Pause sets the event; if the service is
                // already paused, the event is set and this returns at once.
                m_pauseEvent.Wait(m_delayBetweenSendAttempts);
                if (!m_canSendMessages)
                {
                    this.Log(LogMessageSeverity.Debug, "The message service has been paused while attempting to resend message. Dropping this message instead of resending.",
                        null, cadfusionMessage.Message.MessageExchangeReference);
                    // The caller's task ends as cancelled, and MessageFailed is not raised for it.
                    cadfusionMessage.TaskCompletionSource.TrySetCanceled();
                    return;
                }
                response = SendMessage<T>(cadfusionMessage.Message);
                cadfusionMessage.NumSendAttempts++;
            }

            // Handled responses, and responses that stopped the loop with an error before the
            // limit, are returned as they are; only reaching the limit unhandled becomes the
            // generic failure below. With a limit of 0 the loop never runs, so any unhandled first
            // response fails here.
            if (handled || cadfusionMessage.NumSendAttempts < m_maxSendAttempts)
            {
                cadfusionMessage.TaskCompletionSource.TrySetResult(response);
                return;
            }

            cadfusionMessage.TaskCompletionSource.TrySetResult(new Response<T>()
            {
                Error = new ErrorMessage()
                {
                    Code = "FP-REST-SEND-FAIL",
                    Error = "Failed to send message to CADfusion within maximum retry attempts."
                }
            });
            MessageFailed.InvokeEvent(this, EventArgs.Empty);
        }

        /// <summary>
        /// Returns true when the response needs no resend; an error set through the out parameter
        /// tells ProcessMessage to stop resending. A null response counts as handled, so the
        /// caller's task then completes with null.
        /// </summary>
        private bool HandleResponse<T>(Response<T> response, MessageExchangeReference reference, out ErrorMessage error)
            where T : CADfusionMessage
        {
            error = null;

            if (null == response)
            {
                return true;
            }

            // A new handler per response, with CitadelTimeout wired through a closure so the
            // timeout log carries this message's reference; the finally block unsubscribes it even
            // when the handler throws.
            var responseHandler = new CADfusionResponseHandlerUtility(this);
            EventHandler onResponseUtilOnCitadelTimeout = (sender, args) => OnResponseUtilOnCitadelTimeout(sender, args, reference);
            responseHandler.CitadelTimeout += onResponseUtilOnCitadelTimeout;

            try
            {
                bool result = responseHandler.HandleResponse(response, reference, out error);

                if (result)
                {
                    this.Log(LogMessageSeverity.Debug, "Message response received without errors.", null, reference);
                }
                else
                {
                    this.Log(LogMessageSeverity.Warn, "There was an error in the response for a message.", null, reference);
                }

                return result;
            }

            catch (AggregateException ex)
            {
                // Logged per inner exception and reported as unhandled, so ProcessMessage may
                // resend the message if no error was set.
                LogAggregateException(ex, reference);

                return false;
            }
            finally
            {
                responseHandler.CitadelTimeout -= onResponseUtilOnCitadelTimeout;
            }
        }


        /// <summary>
        /// Each inner exception gets one Error log with a code naming its type; any other type gets
        /// the generic code with the exception text appended.
        /// </summary>
        private void LogAggregateException(AggregateException ex, MessageExchangeReference reference)
        {
            foreach (Exception exception in ex.InnerExceptions)
            {
                // Log errors with codes 
                if (exception is System.Net.Http.HttpRequestException)
                {
                    this.Log(LogMessageSeverity.Error, $"Error:\n{HTTPREQUEST_ERROR_CODE} - {REQUEST_ERROR_LOG_MESSAGE}", exception, reference);
                }
                else if (exception is System.IO.IOException)
                {
                    this.Log(LogMessageSeverity.Error, $"Error:\n{INPUTOUTPUT_ERROR_CODE} - {INPUTOUTPUT_ERROR_LOG_MESSAGE}", exception, reference);
                }
                else if (exception is System.Net.WebException)
                {
                    this.Log(LogMessageSeverity.Error, $"Error:\n{WEB_ERROR_CODE} - {WEB_ERROR_LOG_MESSAGE}", exception, reference);
                }
                else if (exception is System.Net.Sockets.SocketException)
                {
                    this.Log(LogMessageSeverity.Error, $"Error:\n{SOCKET_ERROR_CODE} - {SOCKET_ERROR_LOG_MESSAGE}", exception, reference);
                }
                else if (exception is TaskCanceledException)
                {
                    // This branch precedes the OperationCanceledException one because
                    // TaskCanceledException derives from it; in the reverse order this code would
                    // never be logged.
                    this.Log(LogMessageSeverity.Error, $"Error:\n{TASKCANCELED_ERROR_CODE} - {TASKCANCELED_ERROR_LOG_MESSAGE}", exception, reference);
                }
                else if (exception is OperationCanceledException)
                {
                    this.Log(LogMessageSeverity.Error, $"Error:\n{OPERATIONCANCELLED_ERROR_CODE} - {OPERATIONCANCELLED_ERROR_LOG_MESSAGE}", exception, reference);
                }
                else
                {
                    this.Log(LogMessageSeverity.Error, $"Error:\n{AGGREGATE_ERROR_CODE} - {AGGREGATE_ERROR_LOG_MESSAGE}" + exception, exception, reference);
                }
            }
        }
        /// <summary>
        /// Called through the closure built in HandleResponse, which supplies the message
        /// reference.
        /// </summary>
        private void OnResponseUtilOnCitadelTimeout(object sender, EventArgs args, MessageExchangeReference reference)
        {
            this.Log(LogMessageSeverity.Error, "There was a timeout sending a message.", null, reference);
        }

        // Some subclasses are implementing removing messages from the queue.
        public virtual void RemoveMessagesThatDoNotHaveAMatchingCall(List<CADCall> calls)
        {
            return;
        }

        /// <summary>
        /// Cancels the loop: the pause wait and Take receive the token, but a batch already being
        /// sent runs on through its sends and resend delays.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_cancellationTokenSource.Cancel();
            }
        }

        /// <summary>
        /// Explicit interface form without a reference, reached by casting this, as the loop does;
        /// both Log forms forward to the outbound connection.
        /// </summary>
        void ICanLogMessage.Log(LogMessageSeverity severity, string message, Exception ex)
        {
            m_outboundConnection.Log(severity, message, ex);
        }

        public void Log(LogMessageSeverity severity, string message, Exception ex, MessageExchangeReference reference)
        {
            m_outboundConnection.Log(severity, message, ex, reference);
        }
    }
}
