/*
 * Keeps statistics over double samples. It tracks a total, count, average and maximum over every
 * sample since the last Reset, plus a total and average over only the newest MaxCount samples.
 * Add, Reset and the count and average getters work under one shared lock.
 */
namespace BELVANIX.CADfusion.API.Connection
{
    using System.Collections.Generic;

    /// <summary>
    ///     	<para>
    ///         Operates on a sliding window of numbers
    ///         </para>
    /// </summary>
    public class Sampler
    {
        public Sampler(int maxCount)
        {
            MaxCount = maxCount;
            Reset();
        }

        public int MaxCount { get; private set; }

        /// <summary>
        /// Reset sets this to double.MinValue, so it stays at that value until a sample has been
        /// added.
        /// </summary>
        public double MaxValue { get; private set; }

        public int RecentCount
        {
            get
            {
                lock (m_lockObj)
                {
                    return m_samples.Count;
                }
            }
        }

        public double RecentAverage
        {
            get
            {
                lock (m_lockObj)
                {
                    // With MaxCount 3 and samples 1, 2, 3, 4, the window holds 4, 3, 2,
                    // RecentTotal is 9 and RecentAverage is 3, while Average is 10 / 4 = 2.5.
                    return m_samples.Count <= 0 ? 0.0 : RecentTotal / m_samples.Count;
                }
            }
        }

        public double RecentTotal { get; private set; }

        public double Average
        {
            get
            {
                lock (m_lockObj)
                {
                    return m_completeCount <= 0 ? 0.0 : Total / m_completeCount;
                }
            }
        }

        public double Total { get; private set; }

        public void Add(double sample)
        {
            lock (m_lockObj)
            {
                ++m_completeCount;
                // The newest sample goes at the front, so Last is always the oldest one and is the
                // one trimmed.
                m_samples.AddFirst(sample);
                RecentTotal += sample;
                Total += sample;

                if (MaxValue < sample)
                {
                    MaxValue = sample;
                }

                // The window grows by one per Add, so trimming one sample keeps it at MaxCount.
                // With MaxCount 0 or less, each sample is removed at once and RecentAverage stays
                // 0.
                if (m_samples.Count > MaxCount)
                {
                    RecentTotal -= m_samples.Last.Value;
                    m_samples.RemoveLast();
                }
            }
        }

        public void Reset()
        {
            lock (m_lockObj)
            {
                m_samples.Clear();
                m_completeCount = 0;
                MaxValue = double.MinValue;
                RecentTotal = 0.0;
                Total = 0.0;
            }
        }

        private int m_completeCount;
        private LinkedList<double> m_samples = new LinkedList<double>();
        private readonly object m_lockObj = new object();
    }
}
