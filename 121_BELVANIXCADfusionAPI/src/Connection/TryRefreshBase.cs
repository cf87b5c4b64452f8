/*
 * Sends refresh traffic to CADfusion, first as one composite request and, if that is not accepted,
 * as individual messages sent in parallel, each with its own retries. Derived classes implement
 * TryRefresh and pass wrapped messages to SendRefreshChunkWithRetries. The outcome of each message
 * is pushed into that wrapper's TaskCompletionSource, and successes are tallied in
 * SuccessfulTasksCount. ProcessResponse interprets every response through
 * CADfusionResponseHandlerUtility and logs through the client. Resends are capped by
 * MaxSendAttempts and spaced by DelayBetweenSendAttempts, and the sending thread sleeps between
 * attempts.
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

namespace BELVANIX.CADfusion.API.Connection
{
    /// <summary>
    /// Holds the client, send limits and success tally shared by refresh strategies; derived
    /// classes decide which messages make up a refresh and when they are sent.
    /// </summary>
    internal abstract class TryRefreshBase : ITryRefresh, ICanLogMessage
    {
        /// <summary>
        /// Created once per instance in the constructor; nothing in this class completes it, so the
        /// refresh result is set elsewhere.
        /// </summary>
        public TaskCompletionSource<Response<RefreshEndResponseMessage>> TaskCompletionSource { get; private set; }
        protected ICADfusionClient CadfusionClient { get; private set; }
        protected IMessageAggregator Aggregator { get; private set; }
        protected IMessageConflictChecker<CADfusionMessageWithSendInformation> ConflictChecker { get; private set; }
        protected int MaxSendAttempts { get; private set; }
        protected TimeSpan DelayBetweenSendAttempts { get; private set; }

        /// <summary>
        /// Counts messages confirmed by CADfusion: the whole chunk size when the composite request
        /// succeeds, or one per message that succeeds on its own in the parallel fallback
        /// (incremented with Interlocked there).
        /// </summary>
        protected int SuccessfulTasksCount = 0;

        protected TryRefreshBase(ICADfusionClient cadfusionClient, IMessageAggregator aggregator, IMessageConflictChecker<CADfusionMessageWithSendInformation> conflictChecker, int maxSendAttempts, TimeSpan delayBetweenSendAttempts)
        {
            CadfusionClient = cadfusionClient;
            Aggregator = aggregator;
            ConflictChecker = conflictChecker;
            MaxSendAttempts = maxSendAttempts;
            DelayBetweenSendAttempts = delayBetweenSendAttempts;

            // A fresh, uncompleted source per instance, so each refresh object reports exactly one
            // end result.
            TaskCompletionSource = new TaskCompletionSource<Response<RefreshEndResponseMessage>>();
        }

        public abstract bool TryRefresh();

        #region ICanLogMessage

        /// <summary>
        /// Explicit implementation without a reference; it forwards to the client, which owns the
        /// actual logging.
        /// </summary>
        void ICanLogMessage.Log(LogMessageSeverity severity, string message, Exception ex)
        {
            CadfusionClient.Log(severity, message, ex);
        }

        /// <summary>
        /// Overload that tags the log entry with a message exchange reference so entries can be
        /// tied to a specific send.
        /// </summary>
        public void Log(LogMessageSeverity severity, string message, Exception ex, MessageExchangeReference reference)
        {
            CadfusionClient.Log(severity, message, ex, reference);
        }

        #endregion ICanLogMessage

        #region Protected Methods

        /// <summary>
        /// Returns true only if the handler judges the response successful. The handler may also
        /// fill error, and the retry logic treats a non-null error as final. AggregateExceptions
        /// are caught here, each inner exception is logged, and the result is false. Other
        /// exception types propagate to the caller.
        /// </summary>
        internal bool ProcessResponse<T>(Response<T> response, MessageExchangeReference reference, out ErrorMessage error)
        {
            error = null;
            var isSuccessful = false;

            // Passes this instance as the logger so the handler's messages reach the CADfusion
            // client log.
            var refreshResponseHandler = new CADfusionResponseHandlerUtility(this);

            try
            {
                isSuccessful = refreshResponseHandler.HandleResponse(response, reference, out error);
            }
            catch (AggregateException refreshResponseAggregateException)
            {
                foreach (var innerException in refreshResponseAggregateException.InnerExceptions)
                {
                    (this as ICanLogMessage).Log(LogMessageSeverity.Error, string.Format("Error:\n{0} - {1}", "BR_TR_01", "Exception waiting for refresh message response: " + innerException.Message), null, reference);
                }

                isSuccessful = false;
            }

            return isSuccessful;
        }

        protected RefreshChunkResult SendRefreshChunkWithRetries(IEnumerable<CADfusionMessageWithSendInformation> messages)
        {
            ErrorMessage error = null;

            // Materialized once because the sequence is read several times below: for the payload,
            // the count, the completion loop and the fallback.
            var messagesToSend = messages.ToArray();


            // Only the inner messages go into the composite; the send wrappers stay local so their
            // completion sources can be resolved afterwards.
            var cadfusionMessages = messagesToSend.Select(m => m.Message).ToArray();
            var compositeMessage = new CompositeMessage { Messages = cadfusionMessages };
            // Sent once, with no retry; if it fails, the retrying happens per message in the
            // fallback below.
            var response = SendRefreshChunk(compositeMessage);

            RefreshChunkResult result = default(RefreshChunkResult);
            // Set before the outcome is known, so it reports the attempted count even when Success
            // ends up false.
            result.NumberOfMessagesSent = cadfusionMessages.Length;

            // Uses the first message's reference for logging when the chunk is non-empty and its
            // first entry is non-null; otherwise the reference is null.
            if (ProcessResponse(response, cadfusionMessages.Any() && cadfusionMessages.First() != null ? cadfusionMessages.First().MessageExchangeReference : null, out error))
            {
                result.Success = true;
                // These are 'unique' messages, so add them to the count right away.
                SuccessfulTasksCount += cadfusionMessages.Length;

                // The server's composite reply isn't split per message. Instead each caller gets a
                // synthesized response that echoes back what it sent, with the composite's HTTP
                // status code.
                foreach (var cadfusionMessage in messagesToSend)
                {
                    var updateCallWithSendInformation = cadfusionMessage as CADfusionMessageWithSendInformation<UpdateCallResponseMessage>;
                    if (updateCallWithSendInformation != null)
                    {
                      if (updateCallWithSendInformation.TaskCompletionSource != null)
                      {
                        updateCallWithSendInformation.TaskCompletionSource.TrySetResult(new Response<UpdateCallResponseMessage>
                        {
                          ContentObject = new UpdateCallResponseMessage { UpdatedCall = ((UpdateCallMessage)updateCallWithSendInformation.Message).Call },
                          HttpStatusCode = response.HttpStatusCode
                        });
                      }

                      // Skips the other type checks once a wrapper has matched, so each wrapper is
                      // completed at most once.
                      continue;
                    }

                    var updateUnitWithSendInformation = cadfusionMessage as CADfusionMessageWithSendInformation<UpdateUnitResponseMessage>;
                    if (updateUnitWithSendInformation != null)
                    {
                      if (updateUnitWithSendInformation.TaskCompletionSource != null)
                      {
                        updateUnitWithSendInformation.TaskCompletionSource.TrySetResult(new Response<UpdateUnitResponseMessage>
                        {
                          ContentObject = new UpdateUnitResponseMessage { UpdatedUnit = ((UpdateUnitMessage)updateUnitWithSendInformation.Message).Unit },
                          HttpStatusCode = response.HttpStatusCode
                        });
                      }

                      continue;
                    }


                    // Composite wrappers receive the inner message list they originally sent, not
                    // the server's reply content.
                    var compositeResponseWithSendInformation = cadfusionMessage as CADfusionMessageWithSendInformation<CompositeResponseMessage>;
                    if (compositeResponseWithSendInformation != null)
                    {
                      if (compositeResponseWithSendInformation.TaskCompletionSource != null)
                        compositeResponseWithSendInformation.TaskCompletionSource.TrySetResult(new Response<CompositeResponseMessage>
                        {
                          ContentObject = new CompositeResponseMessage { Messages = ((CompositeMessage)compositeResponseWithSendInformation.Message).Messages },
                          HttpStatusCode = response.HttpStatusCode
                        });

                      continue;
                    }

                    (this as ICanLogMessage).Log(LogMessageSeverity.Debug, "Message response of unrecognized type.", null, cadfusionMessage.Message.MessageExchangeReference);
                }
            }
            else
            {
                // Fallback: each message with a non-null payload is resent on its own. The chunk
                // counts as successful only if every one of them succeeds, and messages whose
                // Message is null are dropped silently.
                result.Success = ProcessMessagesInParallel(
                    messagesToSend
                        .Where(w => w.Message != null)
                        .ToArray());
            }

            return result;
        }

        /// <summary>
        /// Runs ProcessMessage for each wrapper in parallel. The type tests find the concrete
        /// generic wrapper so ProcessMessage&lt;T&gt; is called with the right response type. The
        /// first matching test wins, and a wrapper matching none is skipped without affecting the
        /// result.
        /// </summary>
        private bool ProcessMessagesInParallel(CADfusionMessageWithSendInformation[] messages)
        {
            // Starts true and is only ever set to false, so a single failed message makes the
            // whole batch fail.
            var isSuccessful = true;

            Parallel.ForEach(messages, cadfusionMessage =>
            {
                var message1 = cadfusionMessage as CADfusionMessageWithSendInformation<CompositeMessage>;
                if (message1 != null)
                {
                    if (!ProcessMessage(message1)) isSuccessful = false;
                    return;
                }

                var message2 = cadfusionMessage as CADfusionMessageWithSendInformation<CompositeResponseMessage>;
                if (message2 != null)
                {
                    if (!ProcessMessage(message2)) isSuccessful = false;
                    return;
                }

                var message3 = cadfusionMessage as CADfusionMessageWithSendInformation<ResourceRequestMessage>;
                if (message3 != null)
                {
                    if (!ProcessMessage(message3)) isSuccessful = false;
                    return;
                }

                var message4 = cadfusionMessage as CADfusionMessageWithSendInformation<ResourceRequestResponseMessage>;
                if (message4 != null)
                {
                    if (!ProcessMessage(message4)) isSuccessful = false;
                    return;
                }

                var message5 = cadfusionMessage as CADfusionMessageWithSendInformation<CADErrorMessage>;
                if (message5 != null)
                {
                    if (!ProcessMessage(message5)) isSuccessful = false;
                    return;
                }

                var message6 = cadfusionMessage as CADfusionMessageWithSendInformation<CADErrorResponseMessage>;
                if (message6 != null)
                {
                    if (!ProcessMessage(message6)) isSuccessful = false;
                    return;
                }

                var message7 = cadfusionMessage as CADfusionMessageWithSendInformation<CreateCallMessage>;
                if (message7 != null)
                {
                    if (!ProcessMessage(message7)) isSuccessful = false;
                    return;
                }

                var message8 = cadfusionMessage as CADfusionMessageWithSendInformation<CreateCallResponseMessage>;
                if (message8 != null)
                {
                    if (!ProcessMessage(message8)) isSuccessful = false;
                    return;
                }

                var message10 = cadfusionMessage as CADfusionMessageWithSendInformation<UpdateUnitMessage>;
                if (message10 != null)
                {
                    if (!ProcessMessage(message10)) isSuccessful = false;
                    return;
                }

                var message11 = cadfusionMessage as CADfusionMessageWithSendInformation<UpdateUnitResponseMessage>;
                if (message11 != null)
                {
                    if (!ProcessMessage(message11)) isSuccessful = false;
                    return;
                }

                var message12 = cadfusionMessage as CADfusionMessageWithSendInformation<UpdateCallMessage>;
                if (message12 != null)
                {
                    if (!ProcessMessage(message12)) isSuccessful = false;
                    return;
                }

                var message13 = cadfusionMessage as CADfusionMessageWithSendInformation<UpdateCallResponseMessage>;
                if (message13 != null)
                {
                    if (!ProcessMessage(message13)) isSuccessful = false;
                    return;
                }

                // The base message and response types are tested last, after all the specific
                // ones.
                var message14 = cadfusionMessage as CADfusionMessageWithSendInformation<CADfusionMessage>;
                if (message14 != null)
                {
                    if (!ProcessMessage(message14)) isSuccessful = false;
                    return;
                }

                var message15 = cadfusionMessage as CADfusionMessageWithSendInformation<CADfusionResponseMessage>;
                if (message15 != null)
                {
                    if (!ProcessMessage(message15)) isSuccessful = false;
                    return;
                }
            });

            return isSuccessful;
        }

        /// <summary>
        /// Sends one message, then resends it while the response fails without an ErrorMessage and
        /// NumSendAttempts is below MaxSendAttempts. For example, with NumSendAttempts starting at
        /// 0 and MaxSendAttempts at 3, up to three resends follow the first send. A response
        /// carrying an ErrorMessage stops retrying at once and is passed through unchanged.
        /// </summary>
        private bool ProcessMessage<T>(CADfusionMessageWithSendInformation<T> cadfusionMessage)
            where T : CADfusionMessage, new()
        {
            var response = SendMessage<T>(cadfusionMessage.Message);
            ErrorMessage error;
            bool isSuccessful;

            // Retries only failures that produced no ErrorMessage; a server-reported error is
            // final.
            while (!(isSuccessful = ProcessResponse(response, cadfusionMessage.Message.MessageExchangeReference, out error)) && error == null &&
                   cadfusionMessage.NumSendAttempts < MaxSendAttempts)
            {
                // Let's keep a log for better debugging...
                (this as ICanLogMessage).Log(LogMessageSeverity.Debug, "Resending part of the refresh message after configured delay of " + DelayBetweenSendAttempts.ToPrettyFormat(), null, cadfusionMessage.Message.MessageExchangeReference);
                // Blocks the current worker thread; in the parallel fallback each message waits
                // independently.
                Thread.Sleep(DelayBetweenSendAttempts);

                response = SendMessage<T>(cadfusionMessage.Message);
                // Counted after the resend, so the first send before the loop isn't counted
                // against MaxSendAttempts here.
                cadfusionMessage.NumSendAttempts++;
            }

            // The loop ended because ProcessResponse succeeded.
            if (isSuccessful)
            {
                (this as ICanLogMessage).Log(LogMessageSeverity.Debug, "Message response received without errors.", null, cadfusionMessage.Message.MessageExchangeReference);

                if (cadfusionMessage.TaskCompletionSource != null)
                {
                    cadfusionMessage.TaskCompletionSource.TrySetResult(response);
                }

                // Atomic because several ProcessMessage calls can run at once under
                // Parallel.ForEach.
                Interlocked.Increment(ref SuccessfulTasksCount);

                return true;
            }

            (this as ICanLogMessage).Log(LogMessageSeverity.Information, "There was an error in the response for a refresh message.", null, cadfusionMessage.Message.MessageExchangeReference);
            if (cadfusionMessage.TaskCompletionSource != null)
            {
                // If the server returned an error, the caller sees the real response. If retries
                // simply ran out, the caller gets a synthesized FP-REST-SEND-FAIL error with no
                // HTTP status.
                if (error != null)
                {
                    cadfusionMessage.TaskCompletionSource.TrySetResult(response);
                }
                else
                {
                    cadfusionMessage.TaskCompletionSource.TrySetResult(new Response<T>
                    {
                        Error = new ErrorMessage
                        {
                            Code = "FP-REST-SEND-FAIL",
                            Error = "Failed to send message to CADfusion within maximum retry attempts."
                        }
                    });
                }
            }

            return false;
        }

        /// <summary>
        /// Sends one message synchronously through the client, blocking until CADfusion replies; T
        /// is the expected response type.
        /// </summary>
        private Response<T> SendMessage<T>(CADfusionMessage cadFusionMessage)
            where T : CADfusionMessage, new()
        {
            (this as ICanLogMessage).Log(LogMessageSeverity.Trace, "Sending message to CADfusion", null, cadFusionMessage.MessageExchangeReference);
            return CadfusionClient.SendCADfusionMessageSynchronously<T>(cadFusionMessage);
        }

        /// <summary>
        /// Stamps the library, product and pattern details onto the message itself, so the caller's
        /// message object is changed, then posts it to the parallel composite endpoint.
        /// </summary>
        private Response<CompositeResponseMessage> SendRefreshChunk(CADfusionMessage message)
        {
            // Reads the version of the assembly containing this code, not of the calling
            // application.
            message.CADfusionLibVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            message.ProductName = CadfusionClient.ProductName;
            message.ProductVersion = CadfusionClient.ProductVersion;
            message.PatternName = "";
          return CadfusionClient.Client.SendRequest<CompositeResponseMessage>("cadfusion/parallelComposite", message);
        }

        #endregion Protected Methods
    }
}
