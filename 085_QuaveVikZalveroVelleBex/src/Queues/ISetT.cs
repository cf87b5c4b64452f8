/*
 * Two queues built on Queue<T> for passing items between threads. BlockingQueue holds each
 * producer until a consumer has taken its item. LockingQueue lets a consumer wait up to a timeout,
 * woken by a ManualResetEvent that Enqueue sets.
 */
using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace QuaveVik.Zalvero.VelleBex.Queues
{
    internal class BlockingQueue<T>
    {
        private Queue<Cell<T>> m_queue = new Queue<Cell<T>>();

        public void Enqueue(T obj)
        {
            // A new Cell for each call lets Contains match this exact entry by reference, so equal
            // values from different producers are not confused.
            Cell<T> c = new Cell<T>(obj);            

            lock (m_queue) 
            {
                m_queue.Enqueue(c); 
                // PulseAll wakes consumers, and the loop then keeps this producer waiting until
                // its own cell has been dequeued.
                Monitor.PulseAll(m_queue);
                while (m_queue.Contains(c))
                {
                    Monitor.Wait(m_queue);
                }
            }
        }

        public T Dequeue()
        {
            Cell<T> c;
            lock (m_queue) 
            {
                while(m_queue.Count == 0)
                {
                    Monitor.Wait(m_queue);
            }
                c = m_queue.Dequeue();
                // This wakes the waiting producers so that the one whose cell was just removed can
                // return.
                Monitor.PulseAll(m_queue);
        }
            return c.m_obj;
        }
    }

    internal class Cell<T>
    {
        internal T m_obj;
        internal Cell(T obj) {
            m_obj = obj;
        }
    }

    internal class LockingQueue<T> : Queue<T>
    {
            private ManualResetEvent _mre = new ManualResetEvent(false);

            public LockingQueue(int size) : base(size) { }

            public bool IsEmpty
            {
                get { return (Count == 0); }
            }

            public void Enqueue(T obj)
            {

                lock(this)
                {
                    base.Enqueue(obj);

                    _mre.Set();
                }
            }

            /// <summary>
            /// Tries once; if empty, it resets the event, waits up to timeout milliseconds, then
            /// tries once more, returning false and default(T) on failure.
            /// </summary>
            public bool TryDequeue(int timeout, out T value)
            {
                lock(this)
                {
                    if (Count > 0)
                    {
                        value = base.Dequeue();
                        return true;
                    }
                    _mre.Reset();
                }

                _mre.WaitOne(timeout, false);
                
                lock(this)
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
