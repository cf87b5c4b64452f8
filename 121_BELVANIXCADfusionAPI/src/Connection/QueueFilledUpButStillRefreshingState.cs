/*
 * Refreshing state for when the message queue filled up while a refresh was running. New messages
 * are refused with a completed empty response and a log entry. The refresh's outcome leads to the
 * same place: success and failure both log and move to MustRefreshState. That state's constructor
 * then requests another refresh at once or waits for the minimum delay event.
 */
using System;
using BELVANIX.CADfusion.API.Models;
using BELVANIX.REST;

namespace BELVANIX.CADfusion.API.Connection
{
    internal class QueueFilledUpButStillRefreshingState : RefreshingState
    {
        public const string RefreshFailedLogMessage = "Refresh failed. A new refresh will be requested as soon as allowable.";
        public const string RefreshCompletedLogMessage = "Finished processing a refresh, but the message queue was filled up while processing. A new refresh will be requested as soon as allowable.";
        public const string SendMessageLogMessage = "The current message queue has been filled. No more new messages can be sent until a refresh has occurred, but the previous refresh is still in progress.";

        public QueueFilledUpButStillRefreshingState(MessageServiceStateBase previousState)
            : this(previousState.RefreshService, previousState.MessageService, previousState.Logger, previousState.FireRefreshRequested, previousState.RefreshOnFailedMessage)
        { }

        public QueueFilledUpButStillRefreshingState(ICADfusionRefreshService refreshService, ICADfusionMessageService messageService, ICanLogMessage logger, Action fireRefreshRequested, bool refreshOnFailedMessage) 
            : base(refreshService, messageService, logger, fireRefreshRequested, refreshOnFailedMessage)
        { }

        /// <summary>
        /// Success still leads to MustRefreshState, built from this state's collaborators, exactly
        /// as RefreshFailed below does.
        /// </summary>
        public override IMessageServiceState RefreshCompletedSuccessfully()
        {
            Logger.Log(LogMessageSeverity.Info, RefreshCompletedLogMessage);
            return new MustRefreshState(this);
        }

        public override IMessageServiceState RefreshFailed()
        {
            Logger.Log(LogMessageSeverity.Info, RefreshFailedLogMessage);
            return new MustRefreshState(this);
        }

        /// <summary>
        /// Overrides the inherited SendMessage so nothing is queued while this state lasts. Every
        /// call logs with the message's exchange reference and stays in this state.
        /// </summary>
        public override IMessageServiceState SendMessage<T>(CADfusionMessage message, out System.Threading.Tasks.Task<Response<T>> task)
        {
            task = System.Threading.Tasks.Task.FromResult(new Response<T>());
            Logger.Log(LogMessageSeverity.Info, SendMessageLogMessage, null, message.MessageExchangeReference);
            return this;
        }
    }
}
