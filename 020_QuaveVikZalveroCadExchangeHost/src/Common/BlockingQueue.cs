/*
 * Hands items from producers to consumers as a rendezvous, with every step under one lock on the
 * internal queue. Enqueue adds an item, wakes all waiters, then blocks until some Dequeue call has
 * removed that exact item. Dequeue blocks while the queue is empty.
 */
using System.Collections.Generic;
using System.Collections;
using System.Threading;

namespace QuaveVik.Zalvero.CadExchange.Host.Common
{
    public class BlockingQueue<T>
    {
        Queue<Cell<T>> m_queue = new Queue<Cell<T>>();

        public void Enqueue(T obj)
        {
            // Each call wraps its value in a new Cell, so Contains finds this producer's own entry
            // even when equal values are queued.
            Cell<T> cell = new Cell<T>(obj);
            lock (m_queue)
            {
                m_queue.Enqueue(cell);
                Monitor.PulseAll(m_queue);
                // Waits until Dequeue has removed this producer's own item.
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
                cell = m_queue.Dequeue();
                Monitor.PulseAll(m_queue);
            }
            return cell.m_obj;
        }
    }

    internal class Cell<T>
    {
        internal T m_obj;
        internal Cell(T obj)
        {
            m_obj = obj;
        }
    }

}
