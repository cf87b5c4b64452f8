/*
 * Measures running time by adding up the wall-clock gaps between ticks of a System.Timers.Timer,
 * stopping itself once that total reaches a target and raising Elapsed on every tick. Start
 * records the previous-tick time, so only time spent running counts; Stop pauses, and Reset sets
 * the total back to zero. The target is an offset from startTime set by SetTargetTimeInSeconds or
 * SetTargetTimeInMinutes, and ElapsedTime and RemainingTime read the same fields that the tick
 * handler updates on a timer thread.
 */
using System;
using System.Diagnostics;
using System.Timers;
using QuaveVik.Zalvero.TraceListener;

namespace QuaveVik.Zalvero.FoxTalkManager.Helpers
{
    /// <summary>
    /// SignalTime carries the stopwatch's accumulated currentTime, not the timer's own signal time.
    /// </summary>
    public class StopWatchElapsedEventArgs : EventArgs
    {
        private DateTime signalTime;
        public DateTime SignalTime { get { return signalTime; } }
        public StopWatchElapsedEventArgs(DateTime signalTime)
        {
            this.signalTime = signalTime;
        }

    }//end class

    public delegate void StopWatchElapsedEventHandler(object sender, StopWatchElapsedEventArgs e);

    public class StopWatch : IDisposable
    {
        /// <summary>
        /// No interval is set, so the Timer default of 100 ms applies; that tick rate limits how
        /// far currentTime can overshoot the target.
        /// </summary>
        private Timer timer;
        public event StopWatchElapsedEventHandler Elapsed;
        private DateTime startTime;
        /// <summary>
        /// Equals startTime plus the running time accumulated so far; only TimerTick advances it.
        /// </summary>
        private DateTime currentTime;
        //One clock tick represents one hundred nanoseconds or one ten-millionth of a second. There are 10,000 ticks in a millisecond, or 10 million ticks in a second.
        private DateTime targetTime;
        private bool enabled;
        private bool _isDisposed;
        /// <summary>
        /// Signal time of the last tick, or the moment of Start; each tick adds only the gap since
        /// this value.
        /// </summary>
        private DateTime prevTime;
        private TimeSpan diffTime;

        private TextWriterTraceListenerWithTime _tracelistener = new TextWriterTraceListenerWithTime();

        public TimeSpan ElapsedTime
        {
            get
            {
                return currentTime.Subtract(startTime);
            }
        }

        /// <summary>
        /// A plain flag: setting it neither starts nor stops the timer; Start, Stop and Reset keep
        /// it in step.
        /// </summary>
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        public TimeSpan RemainingTime
        {
            get
            {
                // Clamps at zero once the target is passed; e.g. a target 30 s after start with 10
                // s accumulated gives 20 s, and with 35 s accumulated gives zero.
                int iRes = TimeSpan.Compare(targetTime.Subtract(currentTime), TimeSpan.Zero);

                if (iRes == -1)
                {
                    return TimeSpan.Zero;
                }
                else
                {
                    return targetTime.Subtract(currentTime);
                }

            }//end get
        }//end property

        /// <summary>
        /// The target is measured from startTime, so set it after Reset, which moves startTime but
        /// leaves targetTime where it was.
        /// </summary>
        public void SetTargetTimeInSeconds(double secs)
        {
            targetTime = startTime.AddSeconds(secs);
        }//end method

        public void SetTargetTimeInMinutes(double mins)
        {
            targetTime = startTime.AddMinutes(mins);
        }//end method

        /// <summary>
        /// The timer is wired up but not started, and startTime and currentTime both begin at now,
        /// so ElapsedTime starts at zero.
        /// </summary>
        public StopWatch()
        {
            timer = new Timer();
            timer.Elapsed +=new ElapsedEventHandler(this.TimerTick);
            startTime = DateTime.Now;
            currentTime = startTime;
        }//end method

        /// <summary>
        /// Dispose method
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Protected virtual dispose method
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Disposes the timer and the listener this class created itself; later calls do
            // nothing.
            if (!_isDisposed)
            {
                // If disposing equals true, dispose all managed 
                // and unmanaged resources.
                if (disposing)
                {
                    // Status types are another class, so call their 
                    // Dispose method.
                    if (timer != null)
                    {
                        timer.Dispose();
                    }//end if

                    if (_tracelistener != null)
                    {
                        _tracelistener.Dispose();
                    }

                }//end if

                _isDisposed = true;
            }
        }//end method

        public void Start()
        {
            // Resetting prevTime keeps paused time out of the total: stop after 5 s, wait 10 s,
            // start again, and the next tick adds only the gap since this call.
            prevTime = DateTime.Now;
            enabled = true;
            timer.Start();
        }//end method

        public void Stop()
        {
            enabled = false;
            timer.Stop();
        }//end method

        public void Reset()
        {
            enabled = false;
            Stop();
            // Restarting from now sets ElapsedTime back to zero; the watch stays stopped until
            // Start is called.
            startTime = DateTime.Now;
            currentTime = startTime;
        }//end method

        protected void TimerTick(Object sender, ElapsedEventArgs e)
        {
            // Gap since the previous tick; e.g. a tick 100 ms after Start adds 100 ms to
            // currentTime.
            diffTime = e.SignalTime.Subtract(prevTime);
            currentTime = currentTime.Add(diffTime);

            // targetTime is DateTime.MinValue until a setter runs, so a watch with no target stops
            // on its first tick; otherwise the stopping tick can pass the target by up to one
            // interval.
            if (currentTime >= targetTime)
            {
                Stop();
            }//end if

            prevTime = e.SignalTime;

            if (Elapsed != null)
            {
                // Still raised on the stopping tick; the sender passed on is the underlying Timer,
                // not this StopWatch.
                Elapsed(sender, new StopWatchElapsedEventArgs(currentTime));
            }//end if
        }//end method

        #region Trace Write

        /// <summary>
        /// Emits through System.Diagnostics.Trace in the same format as the parser, using the
        /// listener this class owns only as an on/off switch.
        /// </summary>
        private void WriteTrace(string className, string methodName, string traceMessage, string category)
        {
            if (_tracelistener != null)
            {
                System.Diagnostics.Trace.WriteLine(String.Format("{0}-{1} : {2}-{3} : {4}-{5}"
                                                , "ClassName", className
                                                , "MethodName", methodName
                                                , "TraceMessage", traceMessage), category);
            }
        }

        #endregion
    }//end class
}
