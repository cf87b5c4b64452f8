/*
 * Extends Queue<T> with a lock on the queue itself and a ManualResetEvent, so a consumer can wait
 * up to a timeout for an item. Enqueue adds and signals under the lock. TryDequeue takes an item
 * at once, or else resets the event, waits and checks once more.
 */
using System.Threading;
using System.Collections.Generic;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.Managers.ZALVERO.Helpers
{
    class ZalveroSwitchLockingQueue<T> : Queue<T>
    {
        readonly ManualResetEvent _mre = new ManualResetEvent(false);
        public ZalveroSwitchLockingQueue(int size) : base(size)
        { }

        public bool IsEmpty
        {
            get
            {
                return Count == 0;
            }
        }

        public new void Enqueue(T obj)
        {
            lock (this)
            {
                base.Enqueue(obj);
                _mre.Set();
            }
        }

        /// <summary>
        /// Returns false with default(T) if nothing arrives within timeout milliseconds. The Reset
        /// runs under the same lock as the empty check, so an Enqueue after that check sets the
        /// event again and ends the wait.
        /// </summary>
        public bool TryDequeue(int timeout, out T value)
        {
            lock (this)
            {
                if (Count > 0)
                {
                    value = Dequeue();
                    return true;
                }
                _mre.Reset();
            }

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
