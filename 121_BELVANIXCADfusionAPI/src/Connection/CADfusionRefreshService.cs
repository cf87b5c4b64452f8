using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using BELVANIX.CADfusion.API.Connection.QueuingUtils;
using BELVANIX.CADfusion.API.Models;
using BELVANIX.REST;
using BELVANIX.REST.Models;
using BELVANIX.REST.Utility;

namespace BELVANIX.CADfusion.API.Connection
{
    /// <summary>
    /// Sends Refreshes to CADfusion.
    /// </summary>
    public class CADfusionRefreshService : ICADfusionRefreshService, IDisposable, ICanLogMessage
    {
        /// <summary>
        /// Dispose cancels this source. That ends the wait in ProcessRefreshLoop with
        /// OperationCanceledException, and the while condition then stops the loop.
        /// </summary>
        private readonly CancellationTokenSource m_cancellationTokenSource = new CancellationTokenSource();

        private readonly TimeSpan m_delayBeforeRetryingRefresh;
        private readonly IMessageAggregator m_aggregator;
        private readonly IMessageConflictChecker<CADfusionMessageWithSendInformation> m_conflictChecker;
        private readonly ITryRefreshFactory m_refreshFactory;
        private readonly int m_maxSendAttempts;
        private readonly TimeSpan m_delayBetweenSendAttempts;
        
        private readonly ICADfusionConnection m_cadfusionConnection;
        /// <summary>
        /// True from the end of each refresh attempt until the one-shot timer fires
        /// m_delayBeforeRetryingRefresh later. IsAfterMinimumRefreshDelay reads its inverse.
        /// </summary>
        private bool m_recentlyRefreshed;
        private Timer m_recentlyRefreshedTimer;
        /// <summary>
        /// Holds at most one refresh waiting for the loop. A newer refresh replaces it, and the
        /// replaced one's task is canceled.
        /// </summary>
        private ITryRefresh m_nextRefresh;
        /// <summary>
        /// Set whenever m_nextRefresh is filled, to wake ProcessRefreshLoop. It starts unsignaled,
        /// so the loop idles until the first refresh.
        /// </summary>
        private ManualResetEventSlim m_processRefresh;
        /// <summary>
        /// The piecemeal refresh currently collecting messages. It is read and written under
        /// m_refreshMessageLockObj and cleared after TryRefresh returns, so the next piecemeal
        /// message starts a new one.
        /// </summary>
        private ITryRefreshPiecemeal m_currentPiecemealRefresh;
        private readonly object m_refreshMessageLockObj = new object();

        /// <summary>
        /// Raised when a refresh has succeeded being sent to CADfusion.
        /// </summary>
        public event EventHandler RefreshSentSuccessfully;

        /// <summary>
        /// Raised when a refresh has permanently failed to send to CADfusion.
        /// </summary>
        public event EventHandler RefreshFailed;

        /// <summary>
        /// Raised when the minimum refresh delay has elapsed since the last refresh message is received.
        /// </summary>
        public event EventHandler MinimumRefreshDelayElapsed;

        /// <summary>
        /// Gets a boolean value indicating whether the minimum
        /// refresh delay (<see cref="ICADfusionRefreshService.MinimumRefreshDelayElapsed"/>) has elapsed. 
        /// </summary>
        public bool IsAfterMinimumRefreshDelay
        {
            get { return !m_recentlyRefreshed; }
        }

        /// <summary>
        /// Constructs a new instance of <see cref="CADfusionRefreshService"/>.
        /// </summary>
        /// <param name="cadfusionConnection">The <see cref="ICADfusionConnection"/> implementation to use when connecting to CADfusion.</param>
        /// <param name="aggregator">The <see cref="IMessageAggregator"/> to get messages to send to CADfusion.</param>
        /// <param name="conflictChecker">The <see cref="IMessageConflictChecker{T}"/> to use to detect conflicts between messages being sent to CADfusion.</param>
        /// <param name="refreshFactory">The <see cref="ITryRefreshFactory"/> to use to create <see cref="ITryRefresh"/> objects.</param>
        public CADfusionRefreshService(ICADfusionConnection cadfusionConnection, IMessageAggregator aggregator, IMessageConflictChecker<CADfusionMessageWithSendInformation> conflictChecker, ITryRefreshFactory refreshFactory)
            : this(cadfusionConnection, new TimeSpan(0, 10, 0), aggregator, conflictChecker, refreshFactory, 1, TimeSpan.Zero) {}

        /// <summary>
        /// Constructs a new instance of <see cref="CADfusionRefreshService"/>.
        /// </summary>
        /// <param name="cadfusionConnection">The <see cref="ICADfusionConnection"/> implementation to use when connecting to CADfusion.</param>
        /// <param name="delayBeforeRetryingRefresh">The total fixed time that must elapse after sending a refresh before another refresh can be sent from CADfusion.</param>
        /// <param name="aggregator">The <see cref="IMessageAggregator"/> to get messages to send to CADfusion.</param>
        /// <param name="conflictChecker">The <see cref="IMessageConflictChecker{T}"/> to use to detect conflicts between messages being sent to CADfusion.</param>
        /// <param name="refreshFactory">The <see cref="ITryRefreshFactory"/> to use to create <see cref="ITryRefresh"/> objects.</param>
        public CADfusionRefreshService(ICADfusionConnection cadfusionConnection, TimeSpan delayBeforeRetryingRefresh, IMessageAggregator aggregator, IMessageConflictChecker<CADfusionMessageWithSendInformation> conflictChecker, ITryRefreshFactory refreshFactory)
            : this(cadfusionConnection, delayBeforeRetryingRefresh, aggregator, conflictChecker, refreshFactory, 1, TimeSpan.Zero) { }

        /// <summary>
        /// Constructs a new instance of <see cref="CADfusionRefreshService"/>.
        /// </summary>
        /// <param name="cadfusionConnection">The <see cref="ICADfusionConnection"/> implementation to use when connecting to CADfusion.</param>
        /// <param name="delayBeforeRetryingRefresh">The total fixed time that must elapse after sending a refresh before another refresh can be sent from CADfusion.</param>
        /// <param name="aggregator">The <see cref="IMessageAggregator"/> to get messages to send to CADfusion.</param>
        /// <param name="conflictChecker">The <see cref="IMessageConflictChecker{T}"/> to use to detect conflicts between messages being sent to CADfusion.</param>
        /// <param name="refreshFactory">The <see cref="ITryRefreshFactory"/> to use to create <see cref="ITryRefresh"/> objects.</param>
        /// <param name="maxSendAttempts">The maximum number of times to attempt a retry of the call to send a refresh to CADfusion.</param>
        /// <param name="delayBetweenSendAttempts">The amount of time to wait between send attempts when resending a refresh.</param>
        public CADfusionRefreshService(ICADfusionConnection cadfusionConnection, TimeSpan delayBeforeRetryingRefresh, IMessageAggregator aggregator, IMessageConflictChecker<CADfusionMessageWithSendInformation> conflictChecker, ITryRefreshFactory refreshFactory, int maxSendAttempts, TimeSpan delayBetweenSendAttempts)
        {
            if (cadfusionConnection == null)
            {
                throw new ArgumentNullException("cadfusionConnection");
            }

            if (aggregator == null)
            {
                throw new ArgumentNullException("aggregator");
            }

            if (conflictChecker == null)
            {
                throw new ArgumentNullException("conflictChecker");
            }

            // Checked here because every refresh object is built from CADfusionClient.
            if (cadfusionConnection.CADfusionClient == null)
            {
                throw new InvalidOperationException("Invalid CADfusionClient property on the given CADfusionConnection object.");
            }

            m_cadfusionConnection = cadfusionConnection;
            m_nextRefresh = null;
            m_delayBeforeRetryingRefresh = delayBeforeRetryingRefresh;
            m_aggregator = aggregator;
            m_conflictChecker = conflictChecker;
            m_refreshFactory = refreshFactory;
            m_maxSendAttempts = maxSendAttempts;
            m_delayBetweenSendAttempts = delayBetweenSendAttempts;

            m_processRefresh = new ManualResetEventSlim(false);

            // The loop runs on its own long-running thread for the life of this object. Passing
            // the token means it never starts if the source is already canceled.
            Task.Factory.StartNew(ProcessRefreshLoop, m_cancellationTokenSource.Token, TaskCreationOptions.LongRunning, TaskScheduler.Default);
        }

        /// <summary>
        /// Sends a refresh to CADfusion.
        /// </summary>
        /// <param name="calls">The list of <see cref="CADCall"/>s being sent in the refresh.</param>
        /// <param name="units">The list of <see cref="CADUnit"/>s being sent in the refresh.</param>
        /// <param name="reference">Optionally, the <see cref="MessageExchangeReference"/> for logging.</param>
        /// <returns>A <see cref="Task"/>.</returns>
        public Task<Response<RefreshEndResponseMessage>> SendRefresh(List<CADCall> calls, List<CADUnit> units, MessageExchangeReference reference = null)
        {
            var refresh = m_refreshFactory.CreateTryRefreshObject(m_cadfusionConnection.CADfusionClient, calls, units, m_aggregator, m_conflictChecker, m_maxSendAttempts, m_delayBetweenSendAttempts, reference);
            // Only the latest refresh is sent. A pending older one has its task canceled, so its
            // caller sees cancellation instead of a result.
            lock (m_refreshMessageLockObj)
            {
                if (m_nextRefresh != null)
                {
                    m_nextRefresh.TaskCompletionSource.TrySetCanceled();
                    if (m_nextRefresh == m_currentPiecemealRefresh)
                    {
                        m_currentPiecemealRefresh = null;
                    }
                }

                m_nextRefresh = refresh;
                m_processRefresh.Set();
            }

            // Returns null when the factory gives no refresh or no TaskCompletionSource.
            return refresh == null || refresh.TaskCompletionSource == null
                ? null
                : refresh.TaskCompletionSource.Task;
        }

        ///<summary>
        ///Sends a CADfusion message to CADfusion to be processed with the current refresh.
        ///</summary>
        ///<param name="message">The message to send in to CADfusion.</param><typeparam name="T">The type of CADfusion message to send in. This must match the actual type of <paramref name="message"/>.</typeparam>
        ///<returns>A <see cref="Task"/> that can provide CADfusion's response.</returns>
        public Task<Response<T>> SendRefreshMessage<T>(CADfusionMessage message)
        {
            lock (m_refreshMessageLockObj)
            {
                // The first refresh message creates the piecemeal refresh and queues it in place
                // of any pending refresh. Later messages join the same object until the loop has
                // sent it.
                if (m_currentPiecemealRefresh == null)
                {
                    m_currentPiecemealRefresh = m_refreshFactory.CreateTryRefreshPiecemealObject(m_cadfusionConnection.CADfusionClient,
                                                                                                m_aggregator,
                                                                                                m_conflictChecker,
                                                                                                m_maxSendAttempts,
                                                                                                m_delayBetweenSendAttempts);

                    if (m_nextRefresh != null)
                    {
                        m_nextRefresh.TaskCompletionSource.TrySetCanceled();
                    }
                    m_nextRefresh = m_currentPiecemealRefresh;
                    m_processRefresh.Set();
                }

                // Called inside the lock so the loop cannot clear m_currentPiecemealRefresh
                // between the null check and this call.
                return m_currentPiecemealRefresh.SendRefreshMessage<T>(message);
            }
        }

        ///<summary>
        /// Sends a Refresh End command to CADfusion.
        /// </summary>
        /// <param name="message">The <see cref="RefreshEndMessage"/> to be sent to CADfusion.</param>
        /// <returns>A <see cref="Task"/> representing the response from CADfusion.</returns>
        public Task<Response<RefreshEndResponseMessage>> SendRefreshEnd(RefreshEndMessage message)
        {
            lock (m_refreshMessageLockObj)
            {
                var startProcess = false;
                // A RefreshEnd with no earlier refresh messages still creates a piecemeal refresh,
                // so an end alone triggers a refresh.
                if (m_currentPiecemealRefresh == null)
                {
                    startProcess = true;
                    m_currentPiecemealRefresh = m_refreshFactory.CreateTryRefreshPiecemealObject(m_cadfusionConnection.CADfusionClient,
                                                                                                m_aggregator,
                                                                                                m_conflictChecker,
                                                                                                m_maxSendAttempts,
                                                                                                m_delayBetweenSendAttempts);
                }

                // As in SendRefreshMessage, a piecemeal refresh created here replaces any pending
                // refresh. An existing one was queued when it was created.
                if (startProcess)
                {
                    if (m_nextRefresh != null)
                    {
                        m_nextRefresh.TaskCompletionSource.TrySetCanceled();
                    }
                    m_nextRefresh = m_currentPiecemealRefresh;
                }

                // The loop is signaled only when the piecemeal refresh was created here. An
                // existing one was signaled when it was created.
                if (startProcess)
                {
                    m_processRefresh.Set();
                }

                return m_currentPiecemealRefresh.SendRefreshEnd(message);
            }
        }

        private void ProcessRefreshLoop()
        {
            while (!m_cancellationTokenSource.IsCancellationRequested)
            {
                try
                {
                    m_processRefresh.Wait(m_cancellationTokenSource.Token);
                    // Reset comes before m_nextRefresh is read. A Set made while a refresh is
                    // being sent stays signaled and causes another pass.
                    m_processRefresh.Reset();
                    ProcessRefreshIfAllowed();
                }
                catch (OperationCanceledException)
                {
                    ((ICanLogMessage)this).Log(LogMessageSeverity.Info, "CadFusionRefreshService.ProcessRefreshLoop - Task was canceled. Refresh was not sent to CADfusion.", null);
                }
                catch (Exception e)
                {
                    ((ICanLogMessage)this).Log(LogMessageSeverity.Exception, "An error occurred while processing a message in the CadFusionRefreshService.ProcessRefreshLoop", e);
                }
            }
        }

        private void ProcessRefreshIfAllowed()
        {
            try
            {
                // The slot is cleared before sending, so a refresh queued during TryRefresh waits
                // for the next pass rather than being lost.
                ITryRefresh refresh;
                lock (m_refreshMessageLockObj)
                {
                    refresh = m_nextRefresh;
                    m_nextRefresh = null;
                }
                if (refresh != null)
                {
                    ((ICanLogMessage)this).Log(LogMessageSeverity.Info, "Sending Refresh to CADFusion", null);
                    // Cancellation is checked only here, before TryRefresh starts.
                    m_cancellationTokenSource.Token.ThrowIfCancellationRequested();
                    // Blocks this thread for every send attempt of the refresh.
                    bool success;
                    try
                    {
                        success = refresh.TryRefresh();
                    }
                    finally
                    {
                        lock (m_refreshMessageLockObj)
                        {
                            // Cleared only after TryRefresh returns or throws, and only when it is
                            // the refresh just sent. Piecemeal messages that arrive during the send
                            // go to the refresh in flight.
                            if (m_currentPiecemealRefresh == refresh)
                            {
                                m_currentPiecemealRefresh = null;
                            }
                        }
                    }
                    
                    CompleteRefresh(success);
                }
            }
            catch (OperationCanceledException)
            {
                ((ICanLogMessage)this).Log(LogMessageSeverity.Info, "CADfusionRefreshService.ProcessRefreshIfAllowed - Task was canceled. Refresh was not sent to CADfusion.", null);
                // On any exception RefreshFailed is raised, but CompleteRefresh is skipped, so the
                // minimum-delay timer is not restarted.
                RefreshFailed.InvokeEvent(this, EventArgs.Empty);
            }
            catch (ThreadInterruptedException)
            {
                ((ICanLogMessage)this).Log(LogMessageSeverity.Info, "CADfusionRefreshService.ProcessRefreshIfAllowed - Thread was interrupted. Refresh was not sent to CADfusion.", null);
                RefreshFailed.InvokeEvent(this, EventArgs.Empty);
            }
            catch (Exception e)
            {
                ((ICanLogMessage)this).Log(LogMessageSeverity.Exception, "An error occurred processing a refresh.", e); 
                RefreshFailed.InvokeEvent(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Restarts the minimum delay. The previous timer is disposed so only the latest refresh
        /// clears the flag. A period of -1 ms makes the timer fire once.
        /// </summary>
        private void ResetRecentlyRefreshedTimer()
        {
            try
            {
                if (m_recentlyRefreshedTimer != null)
                {
                    m_recentlyRefreshedTimer.Dispose();
                }

                // Set before the timer is created so IsAfterMinimumRefreshDelay reads false at
                // once.
                m_recentlyRefreshed = true;
                m_recentlyRefreshedTimer = new Timer(state =>
                    {
                        m_recentlyRefreshed = false;
                        MinimumRefreshDelayElapsed.InvokeEvent(this, EventArgs.Empty);
                    },
                    null,
                    m_delayBeforeRetryingRefresh,
                    new TimeSpan(0, 0, 0, 0, -1));
            }
            catch (Exception e)
            {
                ((ICanLogMessage)this).Log(LogMessageSeverity.Exception, "An error occurred resetting the recently refreshed timer.", e);
            }
        }

        private void CompleteRefresh(bool refreshSucceeded)
        {
            // The timer is restarted before the events are raised, so handlers already see
            // IsAfterMinimumRefreshDelay as false, on success or failure.
            ResetRecentlyRefreshedTimer();

            if (refreshSucceeded)
            {
                ((ICanLogMessage)this).Log(LogMessageSeverity.Info, "Refresh completed successfully.", null);                
                RefreshSentSuccessfully.InvokeEvent(this, EventArgs.Empty);
            }
            else
            {
                ((ICanLogMessage)this).Log(LogMessageSeverity.Warn, "Refresh Failed.", null);
                RefreshFailed.InvokeEvent(this, EventArgs.Empty);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Cancelling the token stops the loop but does not interrupt a TryRefresh already running.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_recentlyRefreshedTimer != null)
                {
                    m_recentlyRefreshedTimer.Dispose();
                    m_recentlyRefreshedTimer = null;
                }

                if (m_cancellationTokenSource != null)
                {
                    m_cancellationTokenSource.Cancel();
                }
            }
        }


        /// <summary>
        /// Both logging paths forward to the connection's logger.
        /// </summary>
        void ICanLogMessage.Log(LogMessageSeverity severity, string message, Exception ex)
        {
            m_cadfusionConnection.Log(severity, message, ex);
        }

        public void Log(LogMessageSeverity severity, string message, Exception ex, MessageExchangeReference reference)
        {
            m_cadfusionConnection.Log(severity, message, ex, reference); 
        }

    }
}
