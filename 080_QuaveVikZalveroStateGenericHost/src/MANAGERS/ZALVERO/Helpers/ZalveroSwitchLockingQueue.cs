using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace QuaveVik.Zalvero.State.Generic.Host.MANAGERS.ZALVERO.Helpers
{
    /// <summary>
    /// A queue that does locking in order to provide blocking/hold behavior
    /// until an item is available in the queue.
    /// </summary>
    internal class ZalveroSwitchLockingQueue<T> : Queue<T>
    {
        #region Variables
        /// <summary>
        /// Enqueue signals this event. TryDequeue resets it only while holding the lock and finding
        /// the queue empty.
        /// </summary>
        private ManualResetEvent _mre = new ManualResetEvent(false);
        #endregion Variables

        #region Constructors
        /// <summary>
        /// size is the initial capacity of the base Queue&lt;T&gt;, not a bound.
        /// </summary>
        public ZalveroSwitchLockingQueue(int size)
            : base(size)
        {
        }
        #endregion Constructors

        #region Properties
        public bool IsEmpty
        {
            get
            {
                return (this.Count == 0);
            }
        }
        #endregion Properties

        #region Public Methods
        /// <summary>
        /// Adds one message to the queue
        /// Locks to provide blocking
        /// </summary>
        public void Enqueue(T obj)
        {
            // The event is set inside the same lock as the add, so a Reset in TryDequeue cannot
            // fall after this Set and erase it.
            lock(this)
            {
                base.Enqueue(obj);

                _mre.Set();
            }
        }
        /// <summary>
        /// This method will try to dequeue a message from a Queue.
        /// </summary>
        public bool TryDequeue(int timeout, out T value)
        {
            lock(this)
            {
                //if there is something in the queue - dequeue it
                if(this.Count > 0)
                {
                    value = this.Dequeue();
                    return true;
                }

                //trigger wait handle as not signalled (wait for set to occour)
                _mre.Reset();
            }

            //wait until the timeout expires or we are signalled that there is something there
            _mre.WaitOne(timeout, false);

            // The wait runs outside the lock so Enqueue can proceed. The count is checked again
            // because the wait may end on the timeout, given in milliseconds.
            lock(this)
            {
                if(this.Count > 0)
                {
                    value = this.Dequeue();
                    return true;
                }
            }

            //return false becausew timeout was reached without anything appearing on the queue
            value = default(T);
            return false;
        }
        #endregion Public Methods
    }
}
