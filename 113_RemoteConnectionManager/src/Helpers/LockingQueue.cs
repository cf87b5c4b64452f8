/*
 * Wraps Queue<T> so producers can add items under a lock and a consumer can wait, up to a timeout,
 * for one to arrive. Enqueue sets a ManualResetEvent after adding; TryDequeue takes an item at
 * once if one is queued, otherwise resets the event, waits outside the lock and checks once more.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace RemoteConnectionManager.Helpers
{
    public class LockingQueue<T> : Queue<T>, IDisposable
    {
        private ManualResetEvent _mre;
        private bool _isDisposed;

        public LockingQueue(int size) : base(size) { _mre = new ManualResetEvent(false); }

        public bool IsEmpty { get { return Count == 0; } }

        /// <summary>
        /// Hides rather than overrides the base method, so a call through a Queue&lt;T&gt;
        /// reference skips both the lock and the signal.
        /// </summary>
        public new void Enqueue(T obj)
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

                // The reset happens under the same lock as the empty check, so an Enqueue cannot
                // set the event between them and have its signal wiped out.
                _mre.Reset();
            }

            //
            // Wait a while for new items to come
            // available, but not too long
            //
            _mre.WaitOne(timeout, false);

            lock (this)
            {
                if (Count > 0)
                {
                    value = Dequeue();
                    return true;
                }
            }

            // Reached when the wait timed out, or another caller dequeued first.
            value = default(T);

            return false;
        }

        //
        // IDispose interface
        //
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
                    _mre.Dispose();
                }
                _isDisposed = true;
            }
        }
    }
}
