/*
 * Message service state while the refresh service processes a refresh. Refresh messages and
 * refresh ends are forwarded and the state is kept. A new snapshot refresh is turned away with a
 * log entry. Ordinary messages still go to the message service, and one it rejects leads to
 * QueueFilledUpButStillRefreshingState. Success or failure of the refresh resumes the message
 * service and leads to ReadyState or MustRefreshState.
 */
namespace BELVANIX.CADfusion.API.Connection
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using BELVANIX.CADfusion.API.Models;
    using BELVANIX.REST;
    using BELVANIX.REST.Models;

    internal class RefreshingState : MessageServiceStateBase
    {
        public const string RefreshFailedLogMessage = "Refresh failed. Please send the updated calls/units when the invalid calls/units have been rectified.";
        public const string AlreadyProcessingARefreshLogMessage = "Already processing a refresh. A new refresh cannot be processed at this time.";
        public const string RefreshSucceededLogMessage = "Refresh Succeeded.";
        public const string QueueWasFilledLogMessage = "Current message queue was filled while still processing a refresh. Dropping the queue. A new refresh will be requested as soon as allowable.";

        public RefreshingState(MessageServiceStateBase previousState) : this(previousState.RefreshService, previousState.MessageService, previousState.Logger, previousState.FireRefreshRequested, previousState.RefreshOnFailedMessage) { }

        public RefreshingState(ICADfusionRefreshService refreshService, ICADfusionMessageService messageService, ICanLogMessage logger, Action fireRefreshRequested, bool refreshOnFailedMessage)
                                : base(refreshService, messageService, logger, fireRefreshRequested, refreshOnFailedMessage)
        {}

        /// <summary>
        /// No refresh id is checked in this state; the task from the refresh service is handed back
        /// unchanged.
        /// </summary>
        public override IMessageServiceState SendRefreshMessage<T>(CADfusionMessage refreshMessage, out Task<Response<T>> task)
        {
            task = RefreshService.SendRefreshMessage<T>(refreshMessage);
            return this;
        }

        public override IMessageServiceState SendRefreshEnd(RefreshEndMessage refreshEndMessage, out Task<Response<RefreshEndResponseMessage>> task)
        {
            task = RefreshService.SendRefreshEnd(refreshEndMessage);
            return this;
        }

        /// <summary>
        /// Only one refresh is processed at a time, so the caller gets an empty response and the
        /// state does not change.
        /// </summary>
        public override IMessageServiceState SendRefresh(List<CADCall> calls, List<CADUnit> units, MessageExchangeReference reference, out Task<Response<RefreshEndResponseMessage>> task)
        {
            task = Task.FromResult(new Response<RefreshEndResponseMessage>());
            Logger.Log(LogMessageSeverity.Info, AlreadyProcessingARefreshLogMessage, null, reference);
            return this;
        }

        public override IMessageServiceState RefreshFailed()
        {
            Logger.Log(LogMessageSeverity.Info, RefreshFailedLogMessage);
            // Resume is called on both outcomes, so the message service continues whether the
            // refresh failed or succeeded.
            MessageService.Resume();
            return new MustRefreshState(this);
        }

        public override IMessageServiceState RefreshCompletedSuccessfully()
        {
            Logger.Log(LogMessageSeverity.Info, RefreshSucceededLogMessage);
            MessageService.Resume();
            return new ReadyState(this);
        }

        /// <summary>
        /// A rejected message leads to QueueFilledUpButStillRefreshingState rather than straight to
        /// MustRefreshState as in ReadyState.
        /// </summary>
        public override IMessageServiceState SendMessage<T>(CADfusionMessage message, out Task<Response<T>> task)
        {
            task = MessageService.TryQueueMessage<T>(message);
            if (task != null)
            {
                return this;
            }

            task = Task.FromResult(new Response<T>());
            Logger.Log(LogMessageSeverity.Info, QueueWasFilledLogMessage, null, message.MessageExchangeReference);
            return new QueueFilledUpButStillRefreshingState(this);
        }
    }
}
