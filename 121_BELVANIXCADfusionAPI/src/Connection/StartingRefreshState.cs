/*
 * Message service state after the first refresh message of a refresh has been sent; it holds that
 * message's refresh id. Later refresh messages are forwarded and the state is kept, while a
 * refresh end is forwarded and leads to RefreshingState. A refresh id that differs from the stored
 * one is logged as a warning, but the message is sent anyway. Ordinary messages and snapshot
 * refreshes get a warning and are then handled by the base class.
 */
namespace BELVANIX.CADfusion.API.Connection
{
    using System;
    using System.Threading.Tasks;

    using BELVANIX.CADfusion.API.Models;
    using BELVANIX.REST;
    using BELVANIX.REST.Models;

    internal class StartingRefreshState : MessageServiceStateBase
    {
        public StartingRefreshState(MessageServiceStateBase previousState, string refreshId) : this(previousState.RefreshService, previousState.MessageService, previousState.Logger, previousState.FireRefreshRequested, previousState.RefreshOnFailedMessage, refreshId) {}

        public StartingRefreshState(ICADfusionRefreshService refreshService, ICADfusionMessageService messageService, ICanLogMessage logger, Action fireRefreshRequested, bool refreshOnFailedMessage, string refreshId)
                        : base(refreshService, messageService, logger, fireRefreshRequested, refreshOnFailedMessage)
        {
            // The id is kept for the life of this state; each later refresh message and the
            // refresh end are compared with it.
            m_refreshId = refreshId;
        }

        public override IMessageServiceState SendRefreshMessage<T>(CADfusionMessage refreshMessage, out Task<Response<T>> task)
        {
            string refreshId;
            // A message without a valid id gets an empty response and is not sent, but the refresh
            // in progress is not ended.
            if (!refreshMessage.IsRefreshMessageWithValidRefreshId(out refreshId))
            {
                Logger.Log(LogMessageSeverity.Warning, RefreshMessageWithNoRefreshIdLogMessage, null, refreshMessage.MessageExchangeReference);
                task = Task.FromResult(new Response<T>());
                return this;
            }

            // A mismatched id is only logged; the message is still forwarded below.
            if (refreshId != m_refreshId)
            {
                Logger.Log(LogMessageSeverity.Warning, RefreshMessageWithWrongRefreshIdLogMessage, null, refreshMessage.MessageExchangeReference);
            }

            task = RefreshService.SendRefreshMessage<T>(refreshMessage);
            // A null task means the refresh service did not accept the message, so the caller gets
            // an empty response; the state is unchanged on either path.
            if (task == null)
            {
                task = Task.FromResult(new Response<T>());

                Logger.Log(LogMessageSeverity.Warning, FailedToQueueRefreshMessageLogMessage, null, refreshMessage.MessageExchangeReference);
                return this;
            }

            return this;
        }

        public override IMessageServiceState SendRefreshEnd(RefreshEndMessage refreshEndMessage, out Task<Response<RefreshEndResponseMessage>> task)
        {
            // There is no null check here, so a null RefreshId is logged as a mismatch unless
            // m_refreshId is also null, and the refresh end is still sent.
            if (refreshEndMessage.RefreshId != m_refreshId)
            {
                Logger.Log(LogMessageSeverity.Warning, RefreshMessageWithWrongRefreshIdLogMessage, null, refreshEndMessage.MessageExchangeReference);
            }

            task = RefreshService.SendRefreshEnd(refreshEndMessage);
            return new RefreshingState(this);
        }

        public override IMessageServiceState SendMessage<T>(CADfusionMessage message, out Task<Response<T>> task)
        {
            Logger.Log(LogMessageSeverity.Warning, RefreshMessageWithNoRefreshIdLogMessage, null, message.MessageExchangeReference);
            // The base class decides what happens to the message; this state only adds the
            // warning.
            return base.SendMessage(message, out task);
        }

        public override IMessageServiceState SendRefresh(System.Collections.Generic.List<CADCall> calls, System.Collections.Generic.List<CADUnit> units, MessageExchangeReference reference, out Task<Response<RefreshEndResponseMessage>> task)
        {
            Logger.Log(LogMessageSeverity.Warning, RefreshSnapshotSentWhileProcessingRefreshLogMessage, null, reference);
            // The snapshot is handled by the base class after the warning is logged.
            return base.SendRefresh(calls, units, reference, out task);
        }

        internal const string RefreshSnapshotSentWhileProcessingRefreshLogMessage = "A refresh snapshot cannot be sent in while processing a set of individual refresh messages.";
        private readonly string m_refreshId;
    }
}
