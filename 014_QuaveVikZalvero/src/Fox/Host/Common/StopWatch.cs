using System;
using System.Timers;

namespace QuaveVik.Zalvero.Fox.Host.Common
{
    /// <summary>
    /// Delegate of <c>Elapsed</c> event handler.
    /// </summary>
    public delegate void StopWatchElapsedEventHandler(object sender, StopWatchElapsedEventArgs e);

    /// <summary>
    /// Event data associated with <c>Elapsed</c> event.
    /// </summary>
    public class StopWatchElapsedEventArgs : System.EventArgs
    {
        private DateTime signalTime;

        /// <summary>
        /// Returns signal time of the tick event.
        /// </summary>
        public DateTime SignalTime
        {
            get
            {
                return this.signalTime;
            }
        }

        public StopWatchElapsedEventArgs(DateTime signalTime)
        {
            this.signalTime = signalTime;
        }
    }

    /// <summary>
    /// Timer with stopwatch functionality.
    /// </summary>
    public class StopWatch : IDisposable
    {
        private bool _isDisposed;
        private Timer timer;
        private DateTime startTime;		//Timer start time.
        private DateTime currentTime;	//Timer current time, initially equals to startTime.
        private DateTime targetTime;	//Timer target (stop) time.
        private bool enabled;			//True if the timer is enabled.
        private DateTime prevTime;		//Previous tick time.
        private TimeSpan diffTime;		//Difference between signal time and previous time.

        #region IDisposable Members

        /// <summary>
        /// Disposes the object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
        }

        /// <summary>
        /// Disposes the object.
        /// </summary>
        /// <param name="disposing">if true, disposes the managed resources; otherwise
        /// disposes the unmanaged resources</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!this._isDisposed)
            {
                if (disposing && this.timer != null)
                {
                    this.timer.Dispose();
                }

                this._isDisposed = true;
            }
        }
        #endregion
        /// <summary>
        /// Elapsed event is triggered at a specified interval.
        /// </summary>
        public event StopWatchElapsedEventHandler Elapsed;

        /// <summary>
        /// Returns elapsed time.
        /// </summary>
        public TimeSpan ElapsedTime
        {
            get
            {
                // Advances only on ticks. It lags real time by up to one interval and does not
                // grow while stopped.
                return currentTime.Subtract(startTime);
            }
        }

        /// <summary>
        /// Gets/sets value indicating whether the timer is enabled (running) or not.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                // Changes the flag only; the underlying timer keeps running or stays stopped.
                enabled = value;
            }
        }

        /// <summary>
        /// Returns remaining time.
        /// </summary>
        public TimeSpan RemainingTime
        {
            get
            {
                // Clamps to zero, because the last tick can overshoot the target by up to one
                // interval.
                if(TimeSpan.Compare(targetTime.Subtract(currentTime), TimeSpan.Zero) == -1)
                {
                    return TimeSpan.Zero;
                }
                return targetTime.Subtract(currentTime);
            }
        }

        /// <summary>
        /// Sets target time in seconds.
        /// </summary>
        /// <param name="secs">number of seconds to elapse</param>
        public void SetTargetTimeInSeconds(double secs)
        {
            // The target is measured from startTime, not from now. Example: 30 seconds gives
            // startTime + 30 s, about 300 ticks at the default interval. If no target is set,
            // targetTime is DateTime.MinValue and the first tick stops the timer.
            targetTime = startTime.AddSeconds(secs);
        }

        /// <summary>
        /// Sets target time in minutes.
        /// </summary>
        /// <param name="mins">number of minutes to elapse</param>
        public void SetTargetTimeInMinutes(double mins)
        {
            targetTime = startTime.AddMinutes(mins);
        }
        
        /// <summary>
        /// Initializes a timer with Elapsed event is handled internally.
        /// </summary>
        public StopWatch()
        {
            timer = new Timer();
            timer.Elapsed += new ElapsedEventHandler(this.TimerTick);

            startTime = DateTime.Now;
            currentTime = startTime;
        }

        /// <summary>
        /// Starts and enables the timer.
        /// </summary>
        public void Start()
        {
            // Resetting prevTime keeps the time spent stopped out of the first gap after a
            // restart.
            prevTime = DateTime.Now;
            enabled = true;
            timer.Start();
        }

        /// <summary>
        /// Stops and disables the timer.
        /// </summary>
        public void Stop()
        {
            enabled = false;
            timer.Stop();
        }

        /// <summary>
        /// Stops and resets the timer.
        /// </summary>
        public void Reset()
        {
            enabled = false;
            this.Stop();
            // Elapsed time restarts from zero, but targetTime keeps its old anchor, so set the
            // target again after Reset.
            startTime = DateTime.Now;
            currentTime = startTime;
        }

        //Event delegate method for timer.Elapsed event.
        protected void TimerTick(Object sender, ElapsedEventArgs e)
        {
            // Runs on a thread-pool thread, and so do Elapsed handlers, so UI code must marshal
            // back to its own thread.
            diffTime = e.SignalTime.Subtract(prevTime);
            currentTime = currentTime.Add(diffTime);

            // Stops before raising the final Elapsed event, so handlers see the timer already
            // stopped.
            if (currentTime >= targetTime)
            {
                this.Stop();
            }//end elapsed target time

            prevTime = e.SignalTime;

            if (this.Elapsed != null)
            {
                // The sender is the inner Timer, not this StopWatch. SignalTime carries the
                // stopwatch clock, not the tick's wall time.
                this.Elapsed(sender, new StopWatchElapsedEventArgs(currentTime));
            }

        }//end TimerTick
    }
}
