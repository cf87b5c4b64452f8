/*
 * Extends Queue<T> with a lock-guarded Enqueue that signals a ManualResetEvent, and a TryDequeue
 * that waits on that event, up to a timeout, when the queue is empty. Enqueue hides rather than
 * overrides the base method, so calls made through a Queue<T> reference skip both the lock and the
 * signal.
 */
using System;
using System.Collections.Generic;
using System.Threading;


namespace QuaveVik.Zalvero.FoxTalkManager.Queues
{
    class LockingQueue<T> : Queue<T>, IDisposable
    {
        ManualResetEvent _mre = new ManualResetEvent(false);

        #region Constructors
        public LockingQueue(int size) : base(size) { }
        #endregion Constructors

        #region IDisposable pattern

        private bool _isDisposed = false;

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
                    if (_mre != null) { _mre.Dispose(); }
                }
                _isDisposed = true;
            }
        }
        #endregion IDisposable pattern

        /// <summary>
        /// Get -true if the queue count is 0
        /// </summary>
        public bool IsEmpty { get { return Count == 0; } }

        #region Methods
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
                // Resetting inside the lock while the queue is seen empty means only a later
                // Enqueue can release the wait; the recheck afterwards can still find the queue
                // empty if another caller dequeued first, and then returns false with default(T).
                _mre.Reset();
            }
            // The timeout is in milliseconds, and -1 waits indefinitely.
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
        #endregion Methods
    }
}
