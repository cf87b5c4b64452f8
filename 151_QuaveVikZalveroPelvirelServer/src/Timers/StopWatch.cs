/*
 * Counts elapsed time by adding up the gaps between System.Timers.Timer ticks, which come every
 * 100 ms by default, and stops itself once the total reaches a target. Elapsed is raised on every
 * tick, including the one that stops it. Callers call Reset, then SetTargetTime, then Start,
 * because the target is measured from the start time that Reset sets.
 */
using System;
using System.Timers;

namespace QuaveVik.Zalvero.PelvirelServer.Timers
{
    /// <summary>
    /// Carries the accumulated current time, not the raw tick time.
    /// </summary>
    public class StopWatchElapsedEventArgs : EventArgs
    {
        private DateTime signalTime;

        public DateTime SignalTime { get { return signalTime; } }

        public StopWatchElapsedEventArgs(DateTime signalTime)
        {
            this.signalTime = signalTime;
        }
    }

    public class StopWatch
    {
        private System.Timers.Timer timer;

        private System.DateTime startTime;
        private System.DateTime currentTime;
        private System.DateTime targetTime;

        private bool enabled;

        public event StopWatchElapsedEventHandler Elapsed;

        private System.DateTime prevTime;
        private System.TimeSpan diffTime;

        /// <summary>
        /// Example: after thirty 100 ms ticks this returns about 3 s.
        /// </summary>
        public System.TimeSpan ElapsedTime { get { return this.currentTime.Subtract(this.startTime); } }

        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {

                enabled = value;
            }
        }

        public TimeSpan RemainingTime
        {
            get
            {
                TimeSpan result;

                // Once the target has passed, the remaining time is clamped to zero instead of
                // going negative.
                if (TimeSpan.Compare(targetTime.Subtract(this.currentTime), System.TimeSpan.Zero) == -1)
                {
                    result = System.TimeSpan.Zero;
                }
                else
                {
                    result = this.targetTime.Subtract(this.currentTime);
                }
                return result;
            }
        }

        public void SetTargetTime(double secs)
        {
            // Reset does not move the target, so it must be set again after each Reset.
            this.targetTime = this.startTime.AddSeconds(secs);
        }

        public StopWatch()
        {
            timer = new System.Timers.Timer();
            timer.Elapsed += TimerTick;
            this.startTime = System.DateTime.Now;
            this.currentTime = this.startTime;
        }

        public void Start()
        {
            // prevTime is taken now, so time spent stopped is not added on the next tick.
            this.prevTime = System.DateTime.Now;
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
            this.enabled = false;
            this.Stop();
            this.startTime = System.DateTime.Now;
            this.currentTime = this.startTime;
        }

        /// <summary>
        /// Runs on thread-pool threads. With a 3 s target, the tick that brings the total to 3.0 s
        /// stops the timer and still raises Elapsed.
        /// </summary>
        protected void TimerTick(object sender, ElapsedEventArgs e)
        {
            this.diffTime = e.SignalTime.Subtract(this.prevTime);
            this.currentTime = this.currentTime.Add(this.diffTime);

            if (this.currentTime >= this.targetTime)
            {
                this.Stop();
            }

            this.prevTime = e.SignalTime;

            if (Elapsed != null)
            {
                Elapsed(sender, new StopWatchElapsedEventArgs(this.currentTime));
            }
        }
    }
}
