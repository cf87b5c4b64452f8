/*
 * Provides a queue whose reads block until an item arrives, a timeout runs out or the queue is
 * closed. Every read and write takes the lock on SyncRoot. Enqueue wakes one waiting reader. Close
 * empties the queue and wakes all readers, and each of them then throws. Open lets the queue
 * accept reads again.
 */
using System;
using System.Collections;
using System.Threading;

namespace QuaveVik.Zalvero.Cad2Cad.ServiceLibrary
{
    public class BlockingQueue : Queue
    {
        /// <summary>
        /// True from construction until Close; Dequeue reads it under the lock to decide between
        /// waiting, returning an item and throwing.
        /// </summary>
        private Boolean open;

        public BlockingQueue(ICollection col) : base(col)
        {
            open = true;
        }

        public BlockingQueue(int capacity, float growFactor) : base(capacity, growFactor)
        {
            open = true;
        }

        public BlockingQueue(int capacity) : base(capacity)
        {
            open = true;
        }

        public BlockingQueue()
        {
            open = true;
        }

        /// <summary>
        /// Runs Close during finalization, which also clears whatever items are still queued.
        /// </summary>
        ~BlockingQueue()
        {
            Close();
        }

        public override void Clear()
        {
            lock (this.SyncRoot)
            {
                base.Clear();
            }
        }

        public void Close()
        {
            lock (this.SyncRoot)
            {
                open = false;
                // Items still queued are dropped rather than handed out, so a reader that wakes
                // after this sees a closed, empty queue.
                base.Clear();
                // PulseAll rather than Pulse, so every blocked reader wakes, sees open is false
                // and throws instead of waiting on.
                Monitor.PulseAll(this.SyncRoot);
            }
        }

        public override object Dequeue()
        {
            return Dequeue(-1);
        }

        public object Dequeue(TimeSpan timeout)
        {
            // Clamps to int.MaxValue, so 30 days (2,592,000,000 ms) becomes 2,147,483,647 ms. An
            // infinite TimeSpan of -1 ms maps to -1, which is an unbounded wait; any other
            // negative value makes Monitor.Wait throw ArgumentOutOfRangeException.
            return Dequeue((int)Math.Min(timeout.TotalMilliseconds, int.MaxValue));
        }

        public object Dequeue(int timeout)
        {

            lock (this.SyncRoot)
            {
                // The loop checks again after each wake, because another reader may have taken the
                // item first. Every new wait starts the full timeout again.
                while ((open == true) && (this.Count == 0))
                {
                    if (Monitor.Wait(this.SyncRoot, timeout) == false)
                    {
                        throw new InvalidOperationException("Timeout");
                    }
                }

                if (open == true)
                {
                    return base.Dequeue();
                }
                else
                {
                    throw new InvalidOperationException("Queue Closed");
                }
            }
        }

        public override void Enqueue(object obj)
        {
            lock (this.SyncRoot)
            {
                base.Enqueue(obj);
                // Wakes a single reader, since one new item can satisfy only one Dequeue.
                Monitor.Pulse(this.SyncRoot);
            }
        }

        public void Open()
        {
            lock (this.SyncRoot)
            {
                open = true;
            }
        }

        public Boolean Closed
        {
            get { return !open; }
        }
    }
}
