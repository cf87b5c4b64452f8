/*
 * A Queue<T> whose Enqueue and TryDequeue take the instance lock and share a ManualResetEvent,
 * letting a consumer wait a bounded time for the next item.
 */
using System.Collections.Generic;
using System.Threading;


namespace QuaveVik.Zalvero.Mps.Interfaces.Host.Managers.ZALVERO.Helpers
{
    internal class ZalveroSwitchLockingQueue<T> : Queue<T>
    {
        //signaled when an item has been enqueued
        private ManualResetEvent _mre = new ManualResetEvent(false);

        public ZalveroSwitchLockingQueue(int size) : base(size)
        {

        }

        public bool IsEmpty
        {
            get
            {
                return base.Count == 0;
            }
        }

        /// <summary>
        /// This hides Queue&lt;T&gt;.Enqueue rather than overriding it, so a call made through a
        /// Queue&lt;T&gt; reference skips both the lock and the signal.
        /// </summary>
        public new void Enqueue(T obj)
        {
            lock (this)
            {
                base.Enqueue(obj);
                _mre.Set();
            }
        }

        /// <summary>
        /// Dequeues at once if an item is there; otherwise it resets the event and waits up to
        /// timeout milliseconds outside the lock, so a producer can enqueue meanwhile. It then
        /// checks once more and returns false with default(T) if the queue is still empty.
        /// </summary>
        public bool TryDequeue(int timeout, out T value)
        {
            lock (this)
            {
                if (this.Count > 0)
                {
                    value = base.Dequeue();
                    return true;
                }
                else
                {
                    _mre.Reset(); //lock other threads
                }
            }

            _mre.WaitOne(timeout, false); //wait for an enqueue, but release this thread after the timeout

            lock (this)
            {
                if (this.Count > 0)
                {
                    value = base.Dequeue();
                    return true;
                }
            }

            value = default(T);
            return false;   //the queue is in timeout        
        }

    }
}
