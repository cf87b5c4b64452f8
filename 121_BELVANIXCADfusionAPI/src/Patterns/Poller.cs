using System;
using System.Collections.Generic;
using System.Threading;
using BELVANIX.CADfusion.API.Models;
using BELVANIX.REST;
using BELVANIX.REST.Models;

namespace BELVANIX.CADfusion.API.Patterns
{
    /// <summary>
    /// Base for source-specific pollers. Subclasses supply full snapshots and, optionally, delta
    /// feeds; every change and every log message goes out through the IPusher.
    /// </summary>
    public abstract class Poller : ICanLogMessage, IDisposable
    {
        private readonly object m_pollingLock = new object();

        private readonly IPusher m_pusher;

        private Timer m_pollTimer;

        // Poller Snapshot updates
        private bool m_snapshotFailed;
        /// <summary>
        /// Null until the first successful snapshot, which is therefore always sent as a full
        /// refresh.
        /// </summary>
        private SnapshotDiffer m_snapshotDiffer;

        // Track Polling State
        private bool m_startedPolling;
        /// <summary>
        /// Volatile because timer callbacks read it without holding the lock.
        /// </summary>
        private volatile bool m_currentlyPolling;
        /// <summary>
        /// Only snapshots set this, never delta polls. It starts at the minimum value, so until a
        /// snapshot succeeds the elapsed-time clause in Poll is effectively always true.
        /// </summary>
        private DateTimeOffset m_lastPollCompletedTime;

        protected Poller(IPusher pusher)
        {
            m_pusher = pusher;
            // Refresh requests from the pusher trigger a full snapshot; the handler is detached in
            // Dispose.
            m_pusher.RefreshSuggested += PusherOnRefreshSuggested;
        }

        

        /// <summary>
        /// When true and the last snapshot did not fail, timer ticks poll the delta feeds instead
        /// of snapshots.
        /// </summary>
        protected abstract bool CanPollDeltas { get; }

        /// <summary>
        /// Poll the current snapshot and return a snapshot containing all
        /// CADCalls and CADUnits.
        /// </summary>
        /// <returns>The current CADCalls and CADUnits.</returns>
        protected abstract Snapshot GetSnapshot();

        /// <summary>
        /// Poll for delta-updates and return a list of CADCall objects containing just the properties
        /// that have changed since the last poll. Each CADCall must include a UniqueId so that
        /// updates to existing calls can be tracked, but no specific properties are required.
        /// </summary>
        /// <returns>The delta updates from the last poll, or an empty list if there are no updates.</returns>
        protected abstract List<CADCall> GetCallDeltas();

        /// <summary>
        /// Poll for delta-updates and return a list of CADUnit objects containing just the properties
        /// that have changed since the last poll. Each CADUnit must include a UniqueId so that
        /// updates to existing units can be tracked, but no specific properties are required.
        /// </summary>
        /// <returns>The delta updates from the last poll, or an empty list if there are no updates.</returns>
        protected abstract List<CADUnit> GetUnitDeltas();

        /// <summary>
        /// When true, every snapshot is sent as a full refresh and the differ is rebuilt, so
        /// nothing is reported closed or signed off.
        /// </summary>
        protected bool SnapshotAlwaysRefresh { get; set; }
        /// <summary>
        /// Zero means a tick is skipped only while another poll is running.
        /// </summary>
        protected TimeSpan MinimumIdleTimeBetweenSnapshots { get; set; }

        #region Interface for Pollers

        public void StartPolling()
        {
            StartPolling(new TimeSpan(0, 0, 30));
        }

        /// <summary>
        /// Attempts to start the polling process.
        /// This polls an initial snapshot and then initiates the poll method on a background thread using a
        /// timer, so this method returns without waiting for later polls to be completed.
        /// </summary>
        /// <param name="pollDelay">The interval between polls. Must be larger than zero.
        /// If not specified, this defaults to 30 seconds.</param>
        public void StartPolling(TimeSpan pollDelay)
        {
            // Set before the check below, so it stays true even when that check throws; refresh
            // requests are honoured only once this is true.
            m_startedPolling = true;
            if (pollDelay <= TimeSpan.Zero)
            {
                throw new ArgumentException("Poll delay must be larger than zero.", "pollDelay");
            }

            // The first snapshot runs synchronously on the caller's thread and is sent as a
            // refresh. A failure is logged, not thrown, and makes later ticks retry snapshots.
            PollSnapshot(true);

            // The first tick fires one interval from now. Ticks run on thread-pool threads and can
            // arrive while a poll is still running.
            m_pollTimer = new Timer(Poll, null, pollDelay, pollDelay);
            Log(LogMessageSeverity.Debug, String.Format("Started polling. Poll interval set to {0}.", pollDelay), null);
        }


        #endregion

        #region Polling methods

        /// <summary>
        /// Executes a polling operation for the current object.
        /// </summary>
        private void Poll(object state)
        {
            bool shouldPollDeltas = false;
            try
            {
                // If the getter throws, this tick falls back to a snapshot.
                shouldPollDeltas = CanPollDeltas;
            }
            catch (Exception ex)
            {
                Log(LogMessageSeverity.Error, "An exception was thrown while calling the CanPollDeltas getter.", ex);
            }

            // Either clause admits the tick. The second ignores m_currentlyPolling, so an admitted
            // tick may wait on the lock. Example: with a five-minute idle time, a tick three
            // minutes after the last snapshot is skipped and one six minutes after proceeds.
            if ((!m_currentlyPolling && MinimumIdleTimeBetweenSnapshots <= TimeSpan.Zero) ||
                (MinimumIdleTimeBetweenSnapshots > TimeSpan.Zero &&
                 (DateTimeOffset.UtcNow - m_lastPollCompletedTime) > MinimumIdleTimeBetweenSnapshots))
            {
                lock (m_pollingLock)
                {
                    m_currentlyPolling = true;
                    // After a failed snapshot, ticks keep polling snapshots until one succeeds.
                    if (!m_snapshotFailed && shouldPollDeltas)
                    {
                        Log(LogMessageSeverity.Debug, "Polling Deltas...", null);
                        PollCallDeltas();
                        PollUnitDeltas();
                        Log(LogMessageSeverity.Debug, "Finished Polling Deltas.", null);
                    }
                    else
                    {
                        Log(LogMessageSeverity.Debug, "Polling Snapshot...", null);
                        PollSnapshot();
                        Log(LogMessageSeverity.Debug, "Finished Polling Snapshot.", null);
                    }

                    m_currentlyPolling = false;
                }
            }
            else
            {
                Log(LogMessageSeverity.Debug, "Polling skipped because another poll is still in progress.", null);
            }
        }

        private void PollSnapshot(bool isRefresh = false)
        {
            try
            {
                Snapshot snapshot = GetSnapshot();
                // Stamped before sending, so if sending throws the time still advances while the
                // catch marks the snapshot failed.
                m_lastPollCompletedTime = DateTimeOffset.UtcNow;
                m_snapshotFailed = false;
                SendSnapshot(snapshot, isRefresh);
            }
            catch (Exception ex)
            {
                Log(LogMessageSeverity.Error, "An exception was thrown occurred while calling the GetSnapshot method on the concrete Poller class.", ex);
                m_snapshotFailed = true;
            }
        }

        private void PollCallDeltas()
        {
            try
            {
                List<CADCall> calls = GetCallDeltas();

                SendCallUpdates(calls);
            }
            catch (Exception ex)
            {
                Log(LogMessageSeverity.Error, "An exception was thrown occurred while calling the GetCallDeltas method on the concrete Poller class.", ex);
            }
        }

        private void PollUnitDeltas()
        {
            try
            {
                List<CADUnit> units = GetUnitDeltas();

                SendUnitUpdates(units);
            }
            catch (Exception ex)
            {
                Log(LogMessageSeverity.Error, "An exception was thrown occurred while calling the GetUnitDeltas method on the concrete Poller class.", ex);
            }
        }

        private void PusherOnRefreshSuggested(object sender, EventArgs eventArgs)
        {
            if (m_startedPolling)
            {
                // Refreshes bypass the idle-time check but wait for any running poll.
                lock (m_pollingLock)
                {
                    m_currentlyPolling = true;
                    Log(LogMessageSeverity.Debug, "Polling Snapshot for Refresh.", null);
                    PollSnapshot(true);
                    m_currentlyPolling = false;
                }
            }
            else
            {
                Log(LogMessageSeverity.Warn, "Polling skipped because StartPolling has not been called.", null);
            }
        }

        private void SendSnapshot(Snapshot snapshot, bool isRefresh)
        {
            if (snapshot == null)
            {
                // On the diff path an empty snapshot marks every known call closed and every known
                // unit signed off.
                snapshot = Snapshot.Empty;
            }

            // A refresh replaces the differ instead of diffing, so items missing from it are not
            // reported closed or signed off.
            if (isRefresh || m_snapshotDiffer == null || SnapshotAlwaysRefresh)
            {
                // Sent before the differ is replaced; if sending throws, the previous differ
                // remains.
                m_pusher.SendRefresh(snapshot.Calls, snapshot.Units, null);
                m_snapshotDiffer = new SnapshotDiffer(snapshot);
            }
            else
            {
                // Diff advances the differ's state before any update is sent.
                Snapshot delta = m_snapshotDiffer.Diff(snapshot);

                SendSnapshotUpdates(delta);
            }
        }

        private void SendSnapshotUpdates(Snapshot snapshot)
        {
            SendCallUpdates(snapshot.Calls);
            SendUnitUpdates(snapshot.Units);
        }

        private void SendCallUpdates(List<CADCall> calls)
        {
            foreach (CADCall call in calls)
            {
                m_pusher.SendUpdateCall(call);
            }
        }

        private void SendUnitUpdates(List<CADUnit> units)
        {
            foreach (CADUnit unit in units)
            {
                m_pusher.SendUpdateUnit(unit);
            }
        }
        #endregion

        #region Disposal

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_pollTimer != null)
                {
                    // Disposing stops further ticks; a callback already running still finishes.
                    m_pollTimer.Dispose();
                    m_pollTimer = null;
                }

                if (m_pusher != null)
                {
                    m_pusher.RefreshSuggested -= PusherOnRefreshSuggested;
                }
            }
        }

        #endregion

        #region ICanLogMessage members

        public void Log(LogMessageSeverity severity, string message, Exception ex)
        {
            m_pusher.Log(severity, message, ex);
        }

        public void Log(LogMessageSeverity severity, string message, Exception ex, MessageExchangeReference reference)
        {
            m_pusher.Log(severity, message, ex, reference);
        }

        #endregion
    }
}
