/*
 * A non-generic Queue in which Dequeue blocks until an item arrives, the timeout expires, or the
 * queue is closed. Every operation locks SyncRoot, and Monitor.Wait/Pulse on that same object link
 * producers to waiting consumers. Close empties the queue and wakes all waiters, who then throw
 * "Queue Closed"; Open allows dequeuing again.
 */
using System.Collections;
using System.Threading;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Queues
{
    public class BlockingQueue : Queue
    {
        #region Variables
        /// <summary>
        /// Read by Dequeue under the lock to decide between waiting, returning an item, or
        /// throwing.
        /// </summary>
        private bool open;
        #endregion

        #region Class Methods
        // Constructors
        public BlockingQueue(ICollection col) : base(col)
        {
            open = true;
        }

        public BlockingQueue(int capacity, float growFactor)
            : base(capacity, growFactor)
        {
            open = true;
        }

        public BlockingQueue(int capacity)
            : base(capacity)
        {
            open = true;
        }

        public BlockingQueue()
        {
            open = true;
        }

        // Destructor
        ~BlockingQueue()
        {
            // Runs on the finalizer thread, so any consumer still blocked at that point is woken
            // through Close.
            Close();
        }

        public override void Clear()
        {
            lock (SyncRoot)
            {
                base.Clear();
            }
        }

        public void Close()
        {
            lock (SyncRoot)
            {
                // Cleared under the lock before PulseAll, so each woken thread sees a closed,
                // empty queue and leaves its wait loop.
                open = false;

                // for any one blocking...
                base.Clear();

                // release all waiting threads
                Monitor.PulseAll(SyncRoot);
            }
        }

        public override object Dequeue()
        {
            // Passes -1 (Timeout.Infinite), so the call waits with no time limit.
            return Dequeue(-1);
        }

        public object Dequeue(System.TimeSpan timeout)
        {
            // TotalMilliseconds is cast to int, so fractions of a millisecond are dropped.
            return Dequeue((int)timeout.TotalMilliseconds);
        }

        public object Dequeue(int timeout)
        {
            lock (SyncRoot)
            {
                // A loop and not a single if, because a thread that wakes up may find the queue
                // emptied by another consumer. Each pass waits up to the full timeout again.
                while (open && Count == 0)
                {
                    // release lock and blok until timeout, 
                    // or regain lock via Pulse()
                    bool success = Monitor.Wait(SyncRoot, timeout);

                    // timeouts throw an exception
                    if (!success)
                    {
                        // Monitor.Wait returns false only when the timeout ran out without a
                        // pulse.
                        throw new System.InvalidOperationException("Timeout");
                    }
                }

                // When the queue is closed this throws even if items were enqueued after Close.
                if (open)
                {
                    // got the lock
                    return base.Dequeue();
                }
                else
                {
                    // was closed
                    throw new System.InvalidOperationException("Queue Closed");
                }
            }
        }

        public override void Enqueue(object obj)
        {
            // Enqueue does not check open; items added while closed stay queued until Open, Clear
            // or Close.
            lock (SyncRoot)
            {
                // enqueue the object
                base.Enqueue(obj);

                // release one blocking thread
                Monitor.Pulse(SyncRoot);
            }
        }

        public void Open()
        {
            lock (SyncRoot)
            {
                // Does not pulse, so threads already waiting are not woken by Open.
                open = true;
            }
        }

        public bool Closed
        {
            // True after Close until Open is called.
            get { return !open; }
        }
        #endregion
    }
}
