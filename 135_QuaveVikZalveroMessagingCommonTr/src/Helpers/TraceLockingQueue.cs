using System.Collections.Generic;
using System.Threading;

namespace QuaveVik.Zalvero.Messaging.Common.TraceLog.Helpers
{
    /// <summary>
    /// Defines the <see cref="System.Collections.Generic.Queue{T}" /> with simple locking functions.
    /// </summary>
    /// <typeparam name="T">The type of the data being queued.</typeparam>
    internal class TraceLockingQueue<T> : Queue<T>
    {
        #region Instance Variables
        /// <summary>
        /// Signalled while items may be waiting. It starts unsignalled, so a TryDequeue on a fresh
        /// empty queue waits.
        /// </summary>
        private ManualResetEvent _mre = new ManualResetEvent(false);
        #endregion Instance Variables

        #region Constructors
        /// <summary>
        /// Creates an instance of this class with a specified size by calling the base constructor.
        /// </summary>
        /// <param name="size">The size.</param>
        public TraceLockingQueue(int size)
            : base(size)
        { }
        #endregion Constructors

        #region Properties
        /// <summary>
        /// Gets whether or not there are any items on the queue.
        /// </summary>
        public bool IsEmpty
        {
            get { return Count == 0; }
        }
        #endregion Properties

        #region Public functions
        /// <summary>
        /// Locks the queue and enqueues the data that was passed in.
        /// </summary>
        /// <param name="obj">The data to be queued.</param>
        public void Enqueue(T obj)
        {
            // Uses the same lock as TryDequeue, so this Set cannot fall between that method's
            // emptiness check and its Reset.
            lock (this)
            {
                base.Enqueue(obj);
                _mre.Set();
            }
        }

        /// <summary>
        /// Dequeues an item from the queue.
        /// </summary>
        /// <param name="timeout">The time to wait if the queue is empty.</param>
        /// <param name="value">Returns the value off of the queue if there is one.</param>
        /// <returns>Returns whether or not a value was returned from the queue.</returns>
        public bool TryDequeue(int timeout, out T value)
        {
            lock (this)
            {
                if (Count > 0)
                {
                    value = Dequeue();
                    return true;
                }

                // Reset happens inside the lock. An Enqueue after the lock is released sets the
                // event again, so the wait below wakes instead of sleeping the full timeout.
                _mre.Reset();
            }

            // The wait result is not used. The queue is checked again, and false is returned if
            // the timeout passed or another reader took the item first.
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
        #endregion Public functions
    }
}
