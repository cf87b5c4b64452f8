/*
 * Provides a hand-off queue in which Enqueue blocks until a consumer has taken that very item and
 * Dequeue blocks until an item exists, both coordinating through Monitor on the one inner queue.
 */
using System.Collections.Generic;
using System.Threading;

namespace QuaveVik.Zalvero.FoxTalkManager.Queues
{
    class Cell<T>
    {
        internal T m_obj;

        internal Cell(T obj)
        {
            m_obj = obj;
        }
    }

    class BlockingQueue<T>
    {
        Queue<Cell<T>> m_queue = new Queue<Cell<T>>();

        public void Enqueue(T obj)
        {
            Cell<T> cell = new Cell<T>(obj);
            lock (m_queue)
            {
                m_queue.Enqueue(cell);
                Monitor.PulseAll(m_queue);
                // Cell uses reference equality, so Contains finds this exact entry even when an
                // equal value was enqueued twice.
                while (m_queue.Contains(cell))
                {
                    Monitor.Wait(m_queue);
                }
            }
        }

        public T Dequeue()
        {
            Cell<T> cell;
            lock (m_queue)
            {
                while (m_queue.Count == 0)
                {
                    Monitor.Wait(m_queue);
                }
                cell = (m_queue.Dequeue());
                Monitor.PulseAll(m_queue);
            }
            return cell.m_obj;
        }
    }
}
