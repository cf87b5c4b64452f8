/*
 * Measures time running toward a target with a System.Timers.Timer and reports each tick through
 * the Elapsed event. Each tick adds the gap since the previous tick to currentTime, so ElapsedTime
 * and RemainingTime change only while the timer runs, and the tick that reaches targetTime stops
 * the timer. After construction or Reset, call SetTargetTime and then Start; Dispose releases the
 * timer.
 */
namespace RemoteConnectionManager.Connections.Timers
{
    using System;

    using RemoteConnectionManager.Connections.EventArgs;

    public class StopWatch : IDisposable
    {
        #region Custom Event Declarations

        public event ElapsedEventHandler Elapsed;
        
        #endregion

        #region Public Getters

        public TimeSpan ElapsedTime
        {
            get
            {
                return currentTime.Subtract(startTime);
            }
        }

        public TimeSpan RemainingTime
        {
            get
            {
                // Clamps at zero once currentTime has passed targetTime; for example, target 10:02
                // and current 10:02:05 give zero rather than minus five seconds.
                if (TimeSpan.Compare(targetTime.Subtract(currentTime), TimeSpan.Zero) == -1)
                {
                    return TimeSpan.Zero;
                }
                else
                {
                    return targetTime.Subtract(currentTime);
                }
            }
        }

        #endregion

        #region Private Attributes

        private bool _isDisposed;

        private System.Timers.Timer timer;
        
        private DateTime startTime;
        private DateTime currentTime;
        private DateTime targetTime;
        private DateTime prevTime;

        private TimeSpan diffTime;
        
        #endregion

        #region Public Methods

        /// <summary>
        /// The target is fixed from startTime when this is called: startTime 10:00 and
        /// SetTargetTime(2) give 10:02, and a later Reset moves startTime but leaves this target
        /// where it is.
        /// </summary>
        public void SetTargetTime(double mins)
        {
            targetTime = startTime.AddMinutes(mins);
        }

        public StopWatch()
        {
            timer = new System.Timers.Timer();
            timer.Elapsed += TimerTick;

            startTime = DateTime.Now;
            currentTime = startTime;
        }

        public void Start()
        {
            // Taking the base from now, not from the last tick, keeps the time spent stopped out
            // of currentTime.
            prevTime = DateTime.Now;
            timer.Start();   
        }

        public void Stop()
        {
            timer.Stop();
        }

        public void Reset()
        {
            Stop();

            startTime = DateTime.Now;
            currentTime = startTime;
        }

        #endregion

        #region Protected Methods

        #region Event Handlers

        protected void TimerTick(Object sender, System.Timers.ElapsedEventArgs e)
        {
            // Uses the tick's signal time rather than the current clock, so delay inside the
            // handler is not counted; prevTime 10:00:00.0 and a signal at 10:00:00.1 add 100 ms.
            diffTime = e.SignalTime.Subtract(prevTime);
            currentTime = currentTime.Add(diffTime);

            // If SetTargetTime was never called, targetTime keeps its default DateTime.MinValue,
            // so the first tick stops the timer.
            if (currentTime >= targetTime)
            {
                Stop();
            }

            prevTime = e.SignalTime;

            if (Elapsed != null)
            {
                Elapsed(sender, new ElapsedEventArgs(currentTime));
            }
        }

        #endregion

        #endregion

        #region IDisposable Implementations

        public void Dispose()
        {
            Dispose(true);

        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_isDisposed)
            {
                if (disposing)
                {
                    timer.Dispose();
                }

                _isDisposed = true;
            }
        }

        #endregion IDisposable Implementations
    }
}
