using System;
using System.Diagnostics;
using System.Threading;

namespace DrabeTec
{
    /// <summary>
    /// The figures of this process that the status display shows: CPU use in percent since the last
    /// reading, its threads, and the idle worker threads of the thread pool.
    /// </summary>
    public class clsZALVERO_PerformanceCounter
    {
        private TimeSpan _lastCpu = Process.GetCurrentProcess().TotalProcessorTime;
        private DateTime _lastTime = DateTime.Now;

        public int GetCPUUsage
        {
            get
            {
                TimeSpan cpu = Process.GetCurrentProcess().TotalProcessorTime;
                DateTime now = DateTime.Now;
                double wall = (now - _lastTime).TotalMilliseconds * Environment.ProcessorCount;
                int usage = wall > 0 ? (int)Math.Round((cpu - _lastCpu).TotalMilliseconds * 100 / wall) : 0;
                _lastCpu = cpu;
                _lastTime = now;
                return usage;
            }
        }

        public int GetNumberOfThreads
        {
            get { return Process.GetCurrentProcess().Threads.Count; }
        }

        public int GetNumberOfIdleThreads
        {
            get
            {
                int workers, ports;
                ThreadPool.GetAvailableThreads(out workers, out ports);
                return workers;
            }
        }
    }
}
