/*
 * Provides two producer/consumer queues in which a consumer can wait for items. BlockingQueue
 * extends the non-generic Queue and coordinates through Monitor on SyncRoot; it can be closed,
 * which empties it and wakes every waiter. LockingQueue<T> extends Queue<T> and signals waiters
 * with a ManualResetEvent, so its TryDequeue reports a timeout by returning false instead of
 * throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Queues
{
    public class BlockingQueue : Queue
    {
        bool open;

        public BlockingQueue(ICollection col)
            : base(col)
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
            : base()
        {
            open = true;
        }
        
        ~BlockingQueue()
        {
            Close();
        }

        public override void Clear()
        {
            lock(SyncRoot)
            {
                base.Clear();
            }
        }

        /// <summary>
        /// Sets the closed flag, discards queued items and wakes every waiting Dequeue, each of
        /// which then throws "Queue Closed". Enqueue does not check the flag, but Dequeue keeps
        /// throwing until Open is called.
        /// </summary>
        public void Close()
        {
            lock(SyncRoot)
            {
                open = false;
                base.Clear();
                System.Threading.Monitor.PulseAll(SyncRoot);
            }
        }

        /// <summary>
        /// Passes -1, which Monitor.Wait treats as an infinite wait, so this overload blocks until
        /// an item arrives or the queue is closed.
        /// </summary>
        public override object Dequeue()
        {
            return Dequeue(-1);
        }

        public object Dequeue(TimeSpan timeout)
        {
            return Dequeue((int)timeout.TotalMilliseconds);
        }

        public object Dequeue(int timeout)
        {
            lock (SyncRoot)
            {
                // The loop re-checks the queue after each wake-up, because another consumer may
                // have taken the item. The timeout restarts on each pass, so the total wait can
                // exceed it.
                while (open && Count == 0)
                {
                    if (false == (System.Threading.Monitor.Wait(SyncRoot, timeout)))
                        throw new InvalidOperationException("Timeout");
                }
                if (open)
                    return base.Dequeue();
                else
                    throw new InvalidOperationException("Queue Closed");
            }
        }

        public override void Enqueue(object obj)
        {
            lock (SyncRoot)
            {
                base.Enqueue(obj);
                // Pulse wakes a single waiting consumer per enqueued item; Close uses PulseAll
                // because every waiter must react.
                System.Threading.Monitor.Pulse(SyncRoot);
            }
        }

        public void Open()
        {
            lock (SyncRoot)
            {
                open = true;
            }
        }

        public bool Closed
        {
            get { return !open; }
        }
    }


    class LockingQueue<T> : Queue<T>
    {
        private System.Threading.ManualResetEvent _mre = new System.Threading.ManualResetEvent(false);

        public LockingQueue(int size) : base(size) { }

        public bool IsEmpty
        {
            get
            {
                return this.Count == 0;
            }
        }

        public void Enqueue(T obj)
        {
            lock (this)
            {
                base.Enqueue(obj);
                _mre.Set();
            }
        }

        /// <summary>
        /// Returns true with an item, or false with default(T) when none is available after waiting
        /// up to timeout milliseconds (-1 waits indefinitely).
        /// </summary>
        public bool TryDequeue(int timeout, out T value)
        {
            lock (this)
            {
                if (this.Count > 0)
                {
                    value = this.Dequeue();
                    return true;
                }
                // Resets the event while still holding the lock, so an Enqueue can only run after
                // the reset and its Set is not lost.
                _mre.Reset();
            }

            // Waits outside the lock so producers can enqueue. After waking, the count is checked
            // again, because another consumer may already have taken the item.
            _mre.WaitOne(timeout, false);

            lock (this)
            {
                if (this.Count > 0)
                {
                    value = this.Dequeue();
                    return true;
                }
            }

            value = default(T);
            return false;
        }
    }
}
