/*
 * A Queue<T> whose Enqueue and TryDequeue lock on the instance and share a ManualResetEvent, so a
 * consumer can wait up to a timeout for an item. Enqueue adds an item and sets the event.
 * TryDequeue takes an item at once if one is present; otherwise it resets the event, waits outside
 * the lock, and checks the queue once more.
 */
using System;
using System.Threading;
using System.Collections.Generic;

namespace QuaveVik.Zalvero.Fox.Host.Common.Queues
{
    class LockingQueue<T> : Queue<T>, IDisposable
    {
        private bool _isDisposed = false;
        private ManualResetEvent _mre = new ManualResetEvent(false);
        #region IDisposable Members

        public void Dispose()
        {
            this.Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!this._isDisposed)
            {
                if (disposing && this._mre != null)
                {
                    this._mre.Dispose();
                }
                this._isDisposed = true;
            } 
        } 
        #endregion
        internal LockingQueue(Int32 size) : base(size) { }
        
        internal Boolean IsEmpty
        {
            get { return Count == 0; }
        }
        
        internal void Enqueue(T obj)
        {
            lock (this)
            {
                base.Enqueue(obj);
                _mre.Set();
            }
        }

        /// <summary>
        /// Returns false with default(T) when the wait times out or another consumer takes the item
        /// first. The timeout is in milliseconds, as for WaitOne.
        /// </summary>
        internal Boolean TryDequeue(Int32 timeout, out T value)
        {
            lock (this)
            {
                if (Count > 0)
                {
                    value = base.Dequeue();
                    return true;
                }
                _mre.Reset();
            }
            _mre.WaitOne(timeout, false);
            lock (this)
            {
                if (Count > 0)
                {
                    value = base.Dequeue();
                    return true;
                }
            }
            value = default(T);
            return false;
        }
    }
}
