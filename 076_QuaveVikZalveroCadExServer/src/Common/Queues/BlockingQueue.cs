/*
 * A Queue that lets consumer threads wait for items. Enqueue, Dequeue, Clear and Close lock
 * SyncRoot, and Dequeue waits on it until an item arrives, its timeout lapses or the queue is
 * closed. Close empties the queue and wakes every waiter, each of which then throws "Queue
 * Closed"; Open makes the queue usable again.
 */
using System;
using System.Collections;
using System.Threading;

namespace QuaveVik.Zalvero.CadEx.Server.Common.Queues
{
	/// <summary>
	/// Summary description for BlockingQueue.
	/// </summary>
	public class BlockingQueue : Queue
	{
		private bool open;

		public BlockingQueue(ICollection col) : base(col)
		{
			open = true;
		}

		public BlockingQueue(int capacity, float growFactor) : base(capacity,growFactor)
		{
			open = true;
		}

		public BlockingQueue(int capacity) : base(capacity)
		{
			open = true;
		}

		public BlockingQueue() : base()
		{
			open = true;
		}

		~BlockingQueue()
		{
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
				open = false;
				base.Clear();
				Monitor.PulseAll(SyncRoot);
			}
		}

		public override Object Dequeue()
		{
			return Dequeue(-1);
		}

		public Object Dequeue(TimeSpan timeout)
		{
			return Dequeue((int)timeout.TotalMilliseconds);
		}

		public Object Dequeue(int timeout)
		{
			lock (SyncRoot)
			{
				// A timeout of -1, used by the parameterless Dequeue, waits without limit. The
				// loop checks again after each wake, since another consumer may have taken the
				// item first.
				while (open && (Count == 0))
				{
					if (!Monitor.Wait(SyncRoot, timeout))
						throw new InvalidOperationException("Timeout");
				}
				if (open) 
					return base.Dequeue();
				else
					throw new InvalidOperationException("Queue Closed");
			}
		}

		public override void Enqueue(Object obj)
		{
			lock (SyncRoot)
			{
				base.Enqueue(obj);
				Monitor.Pulse(SyncRoot);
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
}
