/*
 * Shared base for the message service's states: each operation takes its input and returns the
 * state to use next, and callers replace their current state with the returned object. The base
 * versions do nothing, hand back a task already completed with an empty Response, and stay in the
 * same state, so derived states override only what they act on. The collaborators are public
 * readonly fields so a derived state can build its successor from the current one.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using BELVANIX.CADfusion.API.Models;
using BELVANIX.CADfusion.API.Utility;
using BELVANIX.REST;
using BELVANIX.REST.Models;

namespace BELVANIX.CADfusion.API.Connection
{
    internal abstract class MessageServiceStateBase : IMessageServiceState
    {
        public readonly ICADfusionRefreshService RefreshService;
        public readonly ICADfusionMessageService MessageService;
        public readonly Action FireRefreshRequested;
        public readonly ICanLogMessage Logger;
        public readonly bool RefreshOnFailedMessage;
        /// <summary>
        /// Counter passed by ref to ThreadingUtilities.RunThisActionOnlyOnce around
        /// FireRefreshRequested. No constructor sets it, so it starts at zero in every new state
        /// object, and MustRefreshState.MessageFailed can lower it again.
        /// </summary>
        protected int NumberOfTimesFireRefreshHasBeenRun;

        public const string MinimumRefreshDelayLogMessage = "The minimum delay between refreshes has not yet elapsed. "
                                                            + "A refresh will be requested as soon as the minimum delay elapses.";
        public const string RefreshMessageWithNoRefreshIdLogMessage = "A refresh message was sent in that did not have a RefreshId. "
                                                                        + "Messages without RefreshIds cannot be sent in while a refresh is being sent in. "
                                                                        + "Non-refresh messages must not be sent in until after the RefreshEnd message.";
        public const string RefreshMessageWithWrongRefreshIdLogMessage = "A refresh message was sent in that had a RefreshId different than the RefreshId currently being processed.";
        public const string FailedToQueueRefreshMessageLogMessage = "Failed to queue a refresh message.";

        /// <summary>
        /// Each of the four collaborators is required, and a null one throws ArgumentNullException.
        /// refreshOnFailedMessage is stored as given and passed on by the derived states' copy
        /// constructors.
        /// </summary>
        protected MessageServiceStateBase(ICADfusionRefreshService refreshService, ICADfusionMessageService messageService, ICanLogMessage logger, Action fireRefreshRequested, bool refreshOnFailedMessage)
        {
            if (refreshService == null)
            {
                throw new ArgumentNullException("refreshService");
            }

            if (messageService == null)
            {
                throw new ArgumentNullException("messageService");
            }

            if (fireRefreshRequested == null)
            {
                throw new ArgumentNullException("fireRefreshRequested");
            }

            if (logger == null)
            {
                throw new ArgumentNullException("logger");
            }

            RefreshService = refreshService;
            MessageService = messageService;
            FireRefreshRequested = fireRefreshRequested;
            Logger = logger;
            RefreshOnFailedMessage = refreshOnFailedMessage;
        }

        /// <summary>
        /// Default behaviour: nothing is sent, the task is already completed with an empty
        /// response, and the state is unchanged. The other virtual operations below follow the same
        /// pattern.
        /// </summary>
        public virtual IMessageServiceState SendRefresh(List<CADCall> calls, List<CADUnit> units, MessageExchangeReference reference, out Task<Response<RefreshEndResponseMessage>> task)
        {
            task = Task.FromResult(new Response<RefreshEndResponseMessage>());
            return this;
        }

        public virtual IMessageServiceState MessageFailed()
        {
            return this;
        }

        public virtual IMessageServiceState RefreshFailed()
        {
            return this;
        }

        public virtual IMessageServiceState RefreshCompletedSuccessfully()
        {
            return this;
        }

        public virtual IMessageServiceState SendRefreshMessage<T>(CADfusionMessage refreshMessage, out Task<Response<T>> task) where T : CADfusionMessage
        {
            task = Task.FromResult(new Response<T>());
            return this;
        }

        public virtual IMessageServiceState SendRefreshEnd(RefreshEndMessage refreshEndMessage, out Task<Response<RefreshEndResponseMessage>> task)
        {
            task = Task.FromResult(new Response<RefreshEndResponseMessage>());
            return this;
        }

        public virtual IMessageServiceState SendMessage<T>(CADfusionMessage message, out Task<Response<T>> task) where T : CADfusionMessage
        {
            task = Task.FromResult(new Response<T>());
            return this;
        }

        /// <summary>
        /// Starts a whole refresh in a fixed order. The message service is paused first, then the
        /// calls and units go to the refresh service. After that the queue is cleared and any
        /// message without a matching call in calls is removed. The task is whatever SendRefresh
        /// returns, and the next state is a RefreshingState built from this one.
        /// </summary>
        protected IMessageServiceState Refresh(List<CADCall> calls, List<CADUnit> units, MessageExchangeReference reference, out Task<Response<RefreshEndResponseMessage>> task)
        {
            MessageService.Pause();

            task = RefreshService.SendRefresh(calls, units, reference);

            MessageService.Clear();
            MessageService.RemoveMessagesThatDoNotHaveAMatchingCall(calls);

            return new RefreshingState(this);
        }

        /// <summary>
        /// Handler for the refresh service's MinimumRefreshDelayElapsed event. It uses the same
        /// once-guard counter as the direct FireRefreshRequested calls in MustRefreshState, so the
        /// event and those calls share one count.
        /// </summary>
        protected void RefreshServiceOnMinimumRefreshDelayElapsed(object sender, EventArgs eventArgs)
        {
            ThreadingUtilities.RunThisActionOnlyOnce(ref NumberOfTimesFireRefreshHasBeenRun, () => FireRefreshRequested());
        }
    }
}
