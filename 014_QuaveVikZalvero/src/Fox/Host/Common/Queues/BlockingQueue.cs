using System.Collections.Generic;
using System.Threading;

namespace QuaveVik.Zalvero.Fox.Host.Common.Queues
{
    /// <summary>
    /// Handoff queue. Enqueue does not return until a consumer has taken its item, which keeps
    /// producers close to consumer pace.
    /// </summary>
    class BlockingQueue<T> 
    {
        private Queue<Cell<T>> m_queue = new Queue<Cell<T>>();
        
        //producer: 
        internal void Enqueue(T obj)
        {
            Cell<T> cell = new Cell<T>(obj);
            lock (m_queue)
            {
                m_queue.Enqueue(cell);
                Monitor.PulseAll(m_queue);            //tell someone that might be waiting 
                // Waiting releases the lock. Any pulse on m_queue can wake it, including another
                // producer's, so it waits again until this item was taken.
                while (m_queue.Contains(cell))
                {
                    Monitor.Wait(m_queue);              //go to waiting list
                }
            }
        }
        
        //consumer: 
        internal T Dequeue()
        {
            Cell<T> cell;
            lock (m_queue)
            {
                // Rechecks after each wake, because the pulse may have come from a producer that
                // left the queue empty for this consumer.
                while (m_queue.Count == 0)
                {
                    Monitor.Wait(m_queue);
                }//end while
                cell = m_queue.Dequeue();
                Monitor.PulseAll(m_queue);                     //tell someone that might be waiting 
            }//end lock
            return cell.m_obj;
        }//end Dequeue
    }//end class BlockingQueue

    class Cell<T> 
    { 
        internal T m_obj; 
        internal Cell(T obj){ m_obj = obj; } 
    }//end class Cell<T>
}
