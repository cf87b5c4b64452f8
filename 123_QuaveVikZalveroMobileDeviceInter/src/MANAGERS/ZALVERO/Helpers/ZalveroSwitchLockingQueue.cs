using System.Collections.Generic;
using System.Threading;

namespace QuaveVik.Zalvero.MobileDevice.InterfaceHost.MANAGERS.ZALVERO.Helpers
{
    /// <summary>
    /// Queue of switch traffic: Enqueue signals a waiting TryDequeue.
    /// </summary>
    internal class ZalveroSwitchLockingQueue<T> : Queue<T>
    {
        private ManualResetEvent _mre = new ManualResetEvent(false);

        public ZalveroSwitchLockingQueue(int size) : base(size)
        {
        }

        public bool IsEmpty
        {
            get { lock (this) { return Count == 0; } }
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
        /// Waits up to timeout milliseconds for an item; false when none came.
        /// </summary>
        public bool TryDequeue(int timeout, out T value)
        {
            lock (this)
            {
                if (Count == 0) _mre.Reset();
            }
            _mre.WaitOne(timeout, false);
            lock (this)
            {
                bool found = Count > 0;
                value = found ? base.Dequeue() : default(T);
                return found;
            }
        }
    }
}
