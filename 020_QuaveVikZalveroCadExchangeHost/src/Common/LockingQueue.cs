/*
 * Queue whose consumers can wait up to a timeout for an item: Enqueue signals a manual-reset event
 * under the queue lock, while TryDequeue resets it when empty, waits outside the lock, then checks
 * again.
 */
using System.Collections.Generic;
using System.Threading;

namespace QuaveVik.Zalvero.CadExchange.Host.Common
{
    public class LockingQueue<T> : System.Collections.Generic.Queue<T>
    {
        public LockingQueue(int size)
            : base(size)
        {

        }

        private ManualResetEvent _mre = new ManualResetEvent(false);

        public bool IsEmpty
        {
            get { return this.Count == 0; }
        }

        public void Enqueue(T obj)
        {
            lock (this)
            {
                base.Enqueue(obj);
                this._mre.Set();
            }
        }

        public bool TryDequeue(int timeout, out T value)
        {
            lock (this)
            {
                if (this.Count > 0)
                {
                    value = this.Dequeue();
                    return true;
                }
                else
                {
                    // Resetting inside the lock keeps an Enqueue from setting the event between
                    // the empty check and the reset.
                    this._mre.Reset();
                }
            }

            this._mre.WaitOne(timeout, false);

            // A wake-up does not promise an item, since another consumer may take it first.
            lock (this)
            {
                if (this.Count > 0)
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
