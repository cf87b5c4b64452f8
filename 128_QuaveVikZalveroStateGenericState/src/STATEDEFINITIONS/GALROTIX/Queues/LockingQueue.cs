using System.Collections.Generic;
using System.Threading;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Queues
{
    /// <summary>
    /// Enqueue hides the base method with new. Calls through a Queue&lt;T&gt; reference therefore
    /// skip the lock and never set the event.
    /// </summary>
    internal class LockingQueue<T> : Queue<T>
    {
        private readonly ManualResetEvent _mre = new ManualResetEvent(false);

        public LockingQueue(int size)
            : base(size)
        {
        }

        public bool IsEmpty
        {
            get { return Count == 0; }
        }

        //Thread-safe queuing
        public new void Enqueue(T obj)
        {
            lock (this)
            {
                base.Enqueue(obj);
                _mre.Set();
            }
        }

        //Try to Peek... if empty block til timeout.  if still empty return with value value default(T) and return false
        public bool TryPeek(int timeout, out T value)
        {
            lock (this)
            {
                if (Count > 0)
                {
                    value = Peek();
                    return true;
                }
                // The empty check and the Reset happen under the same lock as Enqueue. An item
                // added afterwards sets the event again, so the wait below returns at once.
                _mre.Reset();
            }
            // The wait happens outside the lock so Enqueue can take it. A timeout of -1 waits
            // forever.
            _mre.WaitOne(timeout, false);  //Block til cooked, or timeout
            lock (this)
            {
                // Another consumer may have taken the item between the wake and this lock. In that
                // case false is returned before the timeout has passed.
                if (Count > 0)
                {
                    value = Peek();
                    return true;
                }
            }

            // default(T) is null for reference types, so check the return value, not the value.
            value = default(T);  //If cooking failed, return false and an empty value
            return false;
        }

        //Try to Dequeue... if empty block til timeout.  if still empty return with value value default(T) and return false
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
            _mre.WaitOne(timeout, false);  //Block til cooked, or timeout
            lock (this)
            {
                if (Count > 0)
                {
                    value = Dequeue();
                    return true;
                }
            }

            value = default(T);  //If cooking failed, return false and an empty value
            return false;
        }
    }
}
