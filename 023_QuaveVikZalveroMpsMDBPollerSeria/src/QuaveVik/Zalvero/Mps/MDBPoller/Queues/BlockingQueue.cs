/*
 * Wraps System.Collections.Queue so consumers block in Dequeue until an item arrives, a timeout
 * passes or the queue is closed, with all access locked on SyncRoot.
 */
using System;
using System.Threading;

namespace QuaveVik.Zalvero.Mps.MDBPoller.Queues
{
	public class BlockingQueue : System.Collections.Queue
	{
		private bool open;
		
		public BlockingQueue(System.Collections.ICollection col) : base(col)
		{
			open = true;
		}

		public BlockingQueue(int capacity, float growFactor) : base(capacity, growFactor)
		{
			open = true; ;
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
			lock (this.SyncRoot)
				base.Clear();
		}


		/// <summary>
		/// Clears the items and wakes every waiter, so each one throws instead of waiting on.
		/// </summary>
		public void Close() 
		{
			lock (this.SyncRoot) {
				open = false;
				base.Clear();
				Monitor.PulseAll(this.SyncRoot);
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


		/// <summary>
		/// Waits on SyncRoot while open and empty; -1 waits without limit. A timed-out wait throws
		/// InvalidOperationException "Timeout", and a closed queue throws "Queue Closed" even if
		/// woken.
		/// </summary>
		public Object Dequeue(int timeout) 
		{
			lock (this.SyncRoot) 
			{
				while (open && this.Count == 0) 
				{
					if (!Monitor.Wait(this.SyncRoot, timeout))
						throw new System.InvalidOperationException("Timeout");
				}

				if (open)
					return base.Dequeue();
				else
					throw new System.InvalidOperationException("Queue Closed");
			}
		}


		public override void Enqueue(Object obj) 
		{
			lock (this.SyncRoot) 
			{
				base.Enqueue(obj);
				System.Threading.Monitor.Pulse(this.SyncRoot);
			}
		}


		public void Open() 
		{
			lock (this.SyncRoot)
				open = true;
		}


		public bool Closed {
			get{ return !open; }

		}
	}
}
