using System.Collections.Generic;
using System.Threading;

namespace RemoteConnectionManager.Helpers
{
	/// <summary>
	/// BlockingQueue supports blocking enqueue/dequeue ops
	/// .NET 2.0 / C# 2.0
	/// </summary>
	public class BlockingQueue<T>
	{
		private Queue<Cell<T>> m_queue = new Queue<Cell<T>>();

		/// <summary>
		/// After adding, the producer blocks until a Pulse arrives, normally from a Dequeue. Each
		/// Enqueue therefore waits for a hand-off.
		/// </summary>
		public void Enqueue(T obj)
		{
			Cell<T> cell = new Cell<T>(obj);
			lock (m_queue)
			{
				m_queue.Enqueue(cell);

				// notify anyone who has been waiting 
				// (outside/waiting threads can attempt to dequeue)
				Monitor.PulseAll(m_queue);

				// wait until a dequeue has taken this item
				// or the thread is aborted (somewhere else in code) 
				while (m_queue.Contains(cell))
					Monitor.Wait(m_queue);
			}
		}

		public T Dequeue()
		{
			Cell<T> cell;
			lock (m_queue)
			{
				// A loop, not an if: another consumer may take the item between the Pulse and this
				// thread reacquiring the lock.
				while (m_queue.Count == 0)
					Monitor.Wait(m_queue);

				// After removing, the PulseAll wakes the waiting threads; the producer whose
				// item was taken returns.
				cell = m_queue.Dequeue();

				// notify queued thread to resume
				Monitor.PulseAll(m_queue);
			}
			return cell.m_obj;
		}
	}

	#region Cell

	internal class Cell<T>
	{
		internal T m_obj;

		internal Cell(T obj)
		{
			m_obj = obj;
		}
	}
	#endregion //Cell
}
