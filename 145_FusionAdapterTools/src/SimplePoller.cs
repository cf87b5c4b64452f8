/*
 * A Poller that works only with full snapshots: deltas are reported as unavailable and the delta
 * methods return empty lists. Each snapshot comes from IPollSnapshot.PollSnapshot, whose open
 * calls and signed-on units are converted to CAD calls and units. The idle time and always-refresh
 * flag are only stored on base properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using BELVANIX.CADfusion.API.Models;
using BELVANIX.CADfusion.API.Patterns;
using FusionAdapterTools.AdapterInterfaces;

// ReSharper disable once CheckNamespace
namespace FusionAdapterTools
{
    internal class SimplePoller : Poller
    {
        private readonly IPollSnapshot m_snapshotPoller;
        private readonly CancellationToken m_token;

        internal SimplePoller(IPusher pusher, IPollSnapshot snapshotPoller, CancellationToken token, TimeSpan minimumIdleTimeBetweenSnapshots, bool snapshotAlwaysRefresh)
            : base(pusher)
        {
            m_snapshotPoller = snapshotPoller;
            m_token = token;
            MinimumIdleTimeBetweenSnapshots = minimumIdleTimeBetweenSnapshots;
            SnapshotAlwaysRefresh = snapshotAlwaysRefresh;
        }

        /// <summary>
        /// Reports deltas as unavailable; GetCallDeltas and GetUnitDeltas match this by returning
        /// new empty lists.
        /// </summary>
        protected override bool CanPollDeltas { get { return false; } }
        protected override Snapshot GetSnapshot()
        {
            var task = GetSnapshotFromClient();
            // Blocks the calling thread until the snapshot task ends; cancelling the token makes
            // Wait throw OperationCanceledException, and a faulted task makes it throw
            // AggregateException.
            task.Wait(m_token);

            return (task.IsCompleted ? task.Result : null);
        }

        internal async Task<Snapshot> GetSnapshotFromClient()
        {
            var sn = await m_snapshotPoller.PollSnapshot();
            return new Snapshot
            {
                Calls = sn.OpenCalls.Select(c => c.ToCADCallFromCall()).ToList(),
                Units = sn.SignedOnUnits.Select(u => u.ToCADUnitFromUnit()).ToList()
            };
        }
        protected override List<CADCall> GetCallDeltas()
        {
            return new List<CADCall>();
        }
        protected override List<CADUnit> GetUnitDeltas()
        {
            return new List<CADUnit>();
        }
    }
}
