/*
 * Blocks ordinary messages until a refresh is sent. The constructor subscribes to
 * MinimumRefreshDelayElapsed and, if the delay has already passed, requests a refresh at once.
 * Until the delay passes, each refresh entry point logs and keeps this state. A full SendRefresh
 * or a SendRefreshEnd unsubscribes and moves to RefreshingState, while a piecemeal message with a
 * valid refresh ID moves to StartingRefreshState carrying that ID.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using BELVANIX.CADfusion.API.Models;
using BELVANIX.CADfusion.API.Utility;
using BELVANIX.REST;
using BELVANIX.REST.Models;

namespace BELVANIX.CADfusion.API.Connection
{
    internal class MustRefreshState : MessageServiceStateBase
    {
        /// <summary>
        /// Once-guard for pausing and clearing the message service. The first refresh message or
        /// end message in this state does it, and later ones skip it.
        /// </summary>
        private int m_numTimesStartedRefresh;

        public const string SendMessageLogMessage = "No messages can be sent until a refresh is processed.";

        public MustRefreshState(MessageServiceStateBase previousState)
            : this(previousState.RefreshService, previousState.MessageService, previousState.Logger, previousState.FireRefreshRequested, previousState.RefreshOnFailedMessage) { }

        public MustRefreshState(ICADfusionRefreshService refreshService, ICADfusionMessageService messageService, ICanLogMessage logger, Action fireRefreshRequested, bool refreshOnFailedMessage) 
            : base(refreshService, messageService, logger, fireRefreshRequested, refreshOnFailedMessage)
        {
            refreshService.MinimumRefreshDelayElapsed += RefreshServiceOnMinimumRefreshDelayElapsed;

            if (refreshService.IsAfterMinimumRefreshDelay)
            {
                ThreadingUtilities.RunThisActionOnlyOnce(ref NumberOfTimesFireRefreshHasBeenRun, () => FireRefreshRequested());
            }
        }

        public override IMessageServiceState SendRefreshMessage<T>(CADfusionMessage refreshMessage, out Task<Response<T>> task)
        {
            if (!RefreshService.IsAfterMinimumRefreshDelay)
            {
                Logger.Log(LogMessageSeverity.Info, MinimumRefreshDelayLogMessage);
                task = Task.FromResult(new Response<T>());
                return this;
            }

            // Pause and clear run before the refresh ID check, so even a message rejected below
            // has already paused and emptied the queue.
            ThreadingUtilities.RunThisActionOnlyOnce(ref m_numTimesStartedRefresh, () =>
                {
                    MessageService.Pause();
                    MessageService.Clear();
                });
            
            string refreshId;
            // A message without a valid refresh ID keeps this state and gets an empty completed
            // response. The out refreshId is used only when the ID is valid, to seed
            // StartingRefreshState.
            if (!refreshMessage.IsRefreshMessageWithValidRefreshId(out refreshId))
            {
                Logger.Log(LogMessageSeverity.Warn, RefreshMessageWithNoRefreshIdLogMessage, null, refreshMessage.MessageExchangeReference);
                task = Task.FromResult(new Response<T>());
                return this;
            }

            task = RefreshService.SendRefreshMessage<T>(refreshMessage);

            // A null task from the refresh service is replaced by a completed empty response and
            // logged, but the state still advances to StartingRefreshState.
            if (task == null)
            {
                task = Task.FromResult(new Response<T>());
                Logger.Log(LogMessageSeverity.Warn, FailedToQueueRefreshMessageLogMessage, null, refreshMessage.MessageExchangeReference);
            }

            return new StartingRefreshState(this, refreshId);
        }

        public override IMessageServiceState SendRefreshEnd(RefreshEndMessage refreshEndMessage, out Task<Response<RefreshEndResponseMessage>> task)
        {
            if (!RefreshService.IsAfterMinimumRefreshDelay)
            {
                Logger.Log(LogMessageSeverity.Info, MinimumRefreshDelayLogMessage);
                task = Task.FromResult(new Response<RefreshEndResponseMessage>());
                return this;
            }

            ThreadingUtilities.RunThisActionOnlyOnce(ref m_numTimesStartedRefresh, () =>
                {
                    MessageService.Pause();
                    MessageService.Clear();
                });
            
            // Unsubscribed before the end message is handed over, so a later elapsed delay no
            // longer requests a refresh through this state.
            RefreshService.MinimumRefreshDelayElapsed -= RefreshServiceOnMinimumRefreshDelayElapsed;

            task = RefreshService.SendRefreshEnd(refreshEndMessage);

            return new RefreshingState(this);
        }

        public override IMessageServiceState SendRefresh(List<CADCall> calls, List<CADUnit> units, MessageExchangeReference reference, out Task<Response<RefreshEndResponseMessage>> task)
        {
            task = Task.FromResult(new Response<RefreshEndResponseMessage>());
            if (!RefreshService.IsAfterMinimumRefreshDelay)
            {
                Logger.Log(LogMessageSeverity.Info, MinimumRefreshDelayLogMessage);
                return this;
            }

            RefreshService.MinimumRefreshDelayElapsed -= RefreshServiceOnMinimumRefreshDelayElapsed;

            return Refresh(calls, units, reference, out task);
        }

        /// <summary>
        /// Ordinary messages are never sent here: each gets a completed empty response and a log
        /// entry. If the delay has already passed, the call also requests a refresh through the
        /// once-guard.
        /// </summary>
        public override IMessageServiceState SendMessage<T>(CADfusionMessage message, out Task<Response<T>> task)
        {
            if (RefreshService.IsAfterMinimumRefreshDelay)
            {
                ThreadingUtilities.RunThisActionOnlyOnce(ref NumberOfTimesFireRefreshHasBeenRun, () => FireRefreshRequested());
            }

            task = Task.FromResult(new Response<T>());
            Logger.Log(LogMessageSeverity.Info, SendMessageLogMessage, null, message.MessageExchangeReference);
            return this;
        }

        /// <summary>
        /// Lowers the shared refresh-request counter by one, never below zero. The compare-and-swap
        /// loop retries when another thread changed the value between the read and the write. For
        /// example, 2 becomes 1, while 0 stays 0 and the loop exits.
        /// </summary>
        public override IMessageServiceState MessageFailed()
        {
            int current;
            do
            {
                current = Interlocked.CompareExchange(ref NumberOfTimesFireRefreshHasBeenRun, 0, 0);
                if (current <= 0)
                {
                    break;
                }
            } while (Interlocked.CompareExchange(ref NumberOfTimesFireRefreshHasBeenRun, current - 1, current) != current);
            return this;
        }
    }
}
