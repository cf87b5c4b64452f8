/*
 * A first-in, first-out queue whose Enqueue and TryDequeue lock on the instance and share a manual
 * reset event, so a reader can wait a bounded time for an item instead of polling.
 */
using System.Threading;
using System.Collections.Generic;

namespace QuaveVik.Zalvero.Mail.IMsgMail.ZalveroSocket
{
    /// <summary>
    /// A small snippet of code which defines an ZALVERO Socket Locking Queue
    /// </summary>
    public class LockingQueue<T> : Queue<T>
    {
        private ManualResetEvent _mre = new ManualResetEvent(false);

        public LockingQueue(int size) : base(size) { }

        public bool IsEmpty
        {
            get { return this.Count == 0; }
        }

        public void Enqueue(T obj)
        {
            lock (this)
            {
                base.Enqueue(obj);
                _mre.Set();
            }
        }

        /// <summary>
        /// Returns an item at once if any is queued; otherwise it resets the event, waits up to
        /// timeout milliseconds for Enqueue to set it, checks again, and returns false with the
        /// default value if still empty.
        /// </summary>
        public bool TryDequeue(int timeout, out T value)
        {
            lock (this)
                if (Count > 0)
                {
                    value = Dequeue();
                    return true;
                }
                else
                    _mre.Reset();

            _mre.WaitOne(timeout, false);
            lock (this)
                if (Count > 0)
                {
                    value = Dequeue();
                    return true;
                }
            value = default(T);
            return false;
        } // eof 
    }
}
