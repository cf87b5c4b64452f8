using System.Collections.Generic;
using System.Threading;
using System.Diagnostics;


namespace QuaveVik.Zalvero.State.Generic.TraceListener.Helpers
{
    /// <summary>
    /// Does everything normal Queue<T> does, except all operations are
    /// locking. Whether an object implements 'dequeue is locking when there are 
    /// no contents in the queue'... is pretty important to the object's semantics. 
    /// Sometimes blocking is good... sometimes it's not. In this particular case, 
    /// it's necessary for the ITraceListener to have a blocking call so that it can 
    /// just listen for *any* message available in the queue.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    internal class TraceLockingQueue<T> : Queue<T>
    {
        private ManualResetEvent _mre = new ManualResetEvent(false);

        public TraceLockingQueue(int size) : base(size) { }

        public bool IsEmpty 
        {
            get { return Count == 0; }
        }

        /// <summary>
        /// This hides Queue&lt;T&gt;.Enqueue rather than overriding it. Only calls made through
        /// this type take the lock and signal waiters.
        /// </summary>
        public void Enqueue(T obj)
        {
            lock (this)
            {
                base.Enqueue(obj);

                _mre.Set();      
            }
        }

        public bool TryDequeue(int timeout, out T value)
        {
            lock (this)
            {
                if (Count > 0)
                {
                    value = this.Dequeue();
                    return true;
                }
                else
                {
                    // Reset happens under the lock while the queue is empty, so any later Enqueue
                    // still sets the event and ends the wait.
                    _mre.Reset();
                }
            }

            // wait for new event
            _mre.WaitOne(timeout, false);

            // Checked again because the wait may time out or another consumer may take the item
            // first.
            lock (this)
            {
                if (Count > 0)
                {
                    value = this.Dequeue();
                    return true;
                }
            }

            value = default(T);
            return false;
        }
    }
}
