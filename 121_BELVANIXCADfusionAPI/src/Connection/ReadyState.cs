/*
 * Message service state for normal traffic, when a refresh may be started. Each method returns the
 * state to use next. A rejected queue add, or a failed message when RefreshOnFailedMessage is set,
 * leads to MustRefreshState. A refresh message with a valid refresh id leads to
 * StartingRefreshState, and a refresh end leads to RefreshingState. In every other case the same
 * instance is returned.
 */
namespace BELVANIX.CADfusion.API.Connection
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using BELVANIX.CADfusion.API.Models;
    using BELVANIX.CADfusion.API.Utility;
    using BELVANIX.REST;
    using BELVANIX.REST.Models;

    internal class ReadyState : MessageServiceStateBase
    {
        /// <summary>
        /// Logged at Info level when the message service returns no task for a message in
        /// SendMessage.
        /// </summary>
        public const string SendWhenFullMessage = "Current message queue was filled while still processing a refresh. Dropping the queue. A new refresh will be requested as soon as allowable.";

        public ReadyState(MessageServiceStateBase previousState)
            : this(previousState.RefreshService, previousState.MessageService, previousState.Logger, previousState.FireRefreshRequested, previousState.RefreshOnFailedMessage)
        {}

        public ReadyState(ICADfusionRefreshService refreshService, ICADfusionMessageService messageService, ICanLogMessage logger, Action fireRefreshRequested, bool refreshOnFailedMessage)
                        : base(refreshService, messageService, logger, fireRefreshRequested, refreshOnFailedMessage)
        {}

        /// <summary>
        /// A snapshot refresh is sent only after the refresh service reports that its minimum delay
        /// has passed. Before then, the state subscribes to MinimumRefreshDelayElapsed and returns
        /// itself with an empty response.
        /// </summary>
        public override IMessageServiceState SendRefresh(List<CADCall> calls, List<CADUnit> units, MessageExchangeReference reference, out Task<Response<RefreshEndResponseMessage>> task)
        {
            // Default result for the deferred path; Refresh replaces it when the delay has already
            // passed.
            task = Task.FromResult(new Response<RefreshEndResponseMessage>());

            if (!RefreshService.IsAfterMinimumRefreshDelay)
            {
                Logger.Log(LogMessageSeverity.Info, MinimumRefreshDelayLogMessage, null, reference);
                RefreshService.MinimumRefreshDelayElapsed += RefreshServiceOnMinimumRefreshDelayElapsed;

                // Just in case between checking IsAfterMinimumRefreshDelay and subscribing to the event, the event wound up being fired
                if (RefreshService.IsAfterMinimumRefreshDelay)
                {
                    // The counter is passed by reference, so this call and the event handler share
                    // one count of how often the refresh request has run.
                    ThreadingUtilities.RunThisActionOnlyOnce(ref NumberOfTimesFireRefreshHasBeenRun, () => FireRefreshRequested());
                }

                return this;
            }
            
            // Drops any subscription left by an earlier deferred call, so that handler does not
            // run after this refresh goes out.
            RefreshService.MinimumRefreshDelayElapsed -= RefreshServiceOnMinimumRefreshDelayElapsed;
            return Refresh(calls, units, reference, out task);
        }

        /// <summary>
        /// With RefreshOnFailedMessage false, a failed message is ignored and the service stays
        /// ready.
        /// </summary>
        public override IMessageServiceState MessageFailed()
        {
            if (RefreshOnFailedMessage)
            {
                RefreshService.MinimumRefreshDelayElapsed -= RefreshServiceOnMinimumRefreshDelayElapsed;

                return new MustRefreshState(this);
            }

            return this;
        }

        /// <summary>
        /// A refresh message is forwarded only when it carries a valid refresh id. That id is given
        /// to StartingRefreshState so later refresh messages and the refresh end can be compared
        /// with it.
        /// </summary>
        public override IMessageServiceState SendRefreshMessage<T>(CADfusionMessage refreshMessage, out Task<Response<T>> task)
        {
            string refreshId;
            if (!refreshMessage.IsRefreshMessageWithValidRefreshId(out refreshId))
            {
                Logger.Log(LogMessageSeverity.Warning, RefreshMessageWithNoRefreshIdLogMessage, null, refreshMessage.MessageExchangeReference);
                task = Task.FromResult(new Response<T>());
                return this;
            }

            task = RefreshService.SendRefreshMessage<T>(refreshMessage);
            // A null task means the refresh service did not accept the message; the state stays
            // ready and the caller gets an empty response.
            if (task == null)
            {
                task = Task.FromResult(new Response<T>());

                Logger.Log(LogMessageSeverity.Warning, FailedToQueueRefreshMessageLogMessage, null, refreshMessage.MessageExchangeReference);
                return this;
            }

            return new StartingRefreshState(RefreshService, MessageService, Logger, FireRefreshRequested, RefreshOnFailedMessage, refreshId);
        }

        /// <summary>
        /// While ready, messages go straight to the message service. A null task means the message
        /// was not queued, so the deferred refresh subscription is dropped and a refresh becomes
        /// required.
        /// </summary>
        public override IMessageServiceState SendMessage<T>(CADfusionMessage message, out Task<Response<T>> task)
        {
            task = MessageService.TryQueueMessage<T>(message);
            if (task != null)
            {
                return this;
            }

            task = Task.FromResult(new Response<T>());
            RefreshService.MinimumRefreshDelayElapsed -= RefreshServiceOnMinimumRefreshDelayElapsed;

            Logger.Log(LogMessageSeverity.Info, SendWhenFullMessage, null, message.MessageExchangeReference);

            return new MustRefreshState(this);
        }

        public override IMessageServiceState SendRefreshEnd(RefreshEndMessage refreshEndMessage, out Task<Response<RefreshEndResponseMessage>> task)
        {
            // Here a refresh end is checked only for a null RefreshId; any other id is passed on.
            if (refreshEndMessage.RefreshId == null)
            {
                Logger.Log(LogMessageSeverity.Warning, RefreshMessageWithNoRefreshIdLogMessage, null, refreshEndMessage.MessageExchangeReference);
                task = Task.FromResult(new Response<RefreshEndResponseMessage>());
                return this;
            }

            // The refresh end is forwarded and the state becomes RefreshingState; the returned
            // task is not checked.
            task = RefreshService.SendRefreshEnd(refreshEndMessage);
            return new RefreshingState(this);
        }
    }
}
