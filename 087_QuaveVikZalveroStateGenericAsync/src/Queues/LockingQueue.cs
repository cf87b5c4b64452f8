/*
 * A Queue<T> whose Enqueue and TryDequeue take a lock on the queue itself, plus a manual-reset
 * event that lets a reader wait for an item. Enqueue sets the event after adding; TryDequeue takes
 * an item at once if one is there, otherwise resets the event, waits outside the lock, and checks
 * once more.
 */
using System.Collections.Generic;
using System.Threading;

namespace QuaveVik.Zalvero.State.Generic.AsyncTcpClient.Queues
{
    internal class LockingQueue<T> : Queue<T>
    {
        private ManualResetEvent _mre = new ManualResetEvent(false);

        /// <summary>
        /// size is only the starting capacity; the base Queue&lt;T&gt; grows past it.
        /// </summary>
        public LockingQueue(int size) : base(size) {}

        public bool IsEmpty
        {
            get { return Count == 0; }
        }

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
                    value = Dequeue();
                    return true;
                }
                else
                {
                    _mre.Reset();
                }
            }

            // Waiting outside the lock lets Enqueue run; WaitOne returns when set or after timeout
            // milliseconds.
            _mre.WaitOne(timeout, false);

            lock (this)
            {
                if (Count > 0)
                {
                    value = Dequeue();
                    return true;
                }
            }

            value = default(T);
            return false;
        }
    }
}
