using System;
using System.Timers;
using QuaveVik.Zalvero.TraceListener;
using System.Diagnostics;

namespace QuaveVik.Zalvero.VelleBex.Helpers
{
    public class StopWatchElapsedEventArgs : EventArgs
    {
        private DateTime signalTime;
        public DateTime SignalTime
        {
            get { return signalTime; }
        }
        public StopWatchElapsedEventArgs(DateTime signalTime)
        {
            this.signalTime = signalTime;
        }
    }

    public delegate void StopWatchElapsedEventHandler(object sender, StopWatchElapsedEventArgs e);

    /// <summary>
    /// Time advances only by the gaps between timer signals, not by reading the clock, so
    /// ElapsedTime stands still while stopped. With a Start at t = 0 s and ticks at 0.1 s and 0.2
    /// s, each tick adds 0.1 s.
    /// </summary>
    public class StopWatch
    {
        public event StopWatchElapsedEventHandler Elapsed;
        
        Timer timer;
        DateTime startTime;
        DateTime currentTime;
        DateTime targetTime;
        bool enabled;
        DateTime prevTime;
        TimeSpan diffTime;
        
        QuaveVik.Zalvero.TraceListener.TextWriterTraceListenerWithTime _tracelistener = new QuaveVik.Zalvero.TraceListener.TextWriterTraceListenerWithTime();
        public StopWatch()
        {
            this.timer = new Timer();
            this.timer.Elapsed += new ElapsedEventHandler(TimerTick);
            this.startTime = DateTime.Now;
            this.currentTime = this.startTime;
        }

        /// <summary>
        /// Gets the elapsed time between the start of this stopwatch and its current time.
        /// </summary>
        public TimeSpan ElapsedTime
        {
            get { return this.currentTime.Subtract(this.startTime); }
        }

        /// <summary>
        /// Gets whether the Elapsed event is enabled.
        /// </summary>
        public bool Enabled
        {
            // Setting this only changes the flag; it does not start or stop the timer.
            set
            {
                this.enabled = value;
            }
            get
            {
                return this.enabled;
            }
        }

        /// <summary>
        /// Gets the remining time to the Elapsed event.
        /// </summary>
        public TimeSpan RemainingTime
        {
            get
            {
                // default(DateTime) means no target has been set.
                if (this.targetTime == default(DateTime))
                {
                    return TimeSpan.Zero;
                }
                if (TimeSpan.Compare(this.targetTime.Subtract(this.currentTime), TimeSpan.Zero) == -1)
                {
                    return TimeSpan.Zero;
                }
                return this.targetTime.Subtract(this.currentTime);
            }
        }

        /// <summary>
        /// The target is fixed from startTime at the time of the call, and Reset later moves
        /// startTime but not this target. A start at 10:00:00 with secs = 30 gives 10:00:30.
        /// </summary>
        public void SetTargetTimeInSeconds(double secs)
        {
            this.targetTime = this.startTime.AddSeconds(secs);

        }

        public void SetTargetTimeInMinutes(double mins)
        {
            this.targetTime = this.startTime.AddMinutes(mins);
        }

        public void Start()
        {
            // Ticks are measured from here, so time spent stopped is not added.
            this.prevTime = DateTime.Now;
            // Set to indicate enabled so that Stop() will reflect it.
            this.enabled = true;
            this.timer.Start();
        }

        public void Stop()
        {
            this.enabled = false;
            this.timer.Stop();
        }

        public void Reset()
        {
            // Set to indicate disabled so that Stop() will reflect it.
            this.enabled = false;

            // Do all the stuff done by Stop (in the event this.enabled was false).
            this.Stop();

            // set the start and current times to the current time again.
            this.startTime = DateTime.Now;
            this.currentTime = this.startTime;
        }

        /// <summary>
        /// Runs on a thread-pool thread, since the timer has no synchronizing object.
        /// </summary>
        protected void TimerTick(object sender, ElapsedEventArgs e)
        {
            // Add the elapsed time since the last clock signal to
            // the time tracked by this stopwatch.
            this.diffTime = e.SignalTime.Subtract(this.prevTime);

            this.currentTime = this.currentTime.Add(this.diffTime);

            // If there is a target timer, check to see if it's time to stop.
            if (this.targetTime != default(DateTime))
            {
                if (this.currentTime >= this.targetTime)
                {
                    // This stops the timer, but this tick still updates prevTime and raises
                    // Elapsed.
                    this.Stop();
                }
            }

            // The next tick's gap is measured from this signal.
            this.prevTime = e.SignalTime;

            if (this.Elapsed != null)
            {
                this.Elapsed(sender, new StopWatchElapsedEventArgs(this.currentTime));
            }
        }

        private void WriteTrace(string className, string methodName, string traceMessage, string category)
        {

          if (_tracelistener != null)
            Trace.WriteLine(string.Format("{0}-{1} : {2}-{3} : {4}-{5}", "ClassName", className, "MethodName", methodName, "TraceMessage", traceMessage), category);
        }
    }
}
