/*
 * Lets a consumer wait, up to a timeout, for an item another thread enqueues. A ManualResetEvent
 * signals arrivals, and a lock on the queue guards both enqueue and dequeue.
 */
using System.Collections.Generic;
using System.Threading;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.ZALVERO.Helpers
{
	class ZalveroSwitchLockingQueue<T> : Queue<T>
	{
		private ManualResetEvent _mre = new ManualResetEvent(false);

		public ZalveroSwitchLockingQueue(int size)
			: base(size)
		{ }


		public bool IsEmpty
		{
			get { return (Count == 0); }
		}

		public void Enqueue(T obj)
		{
			lock (this)
			{
				base.Enqueue(obj);
				_mre.Set();
			}
		}

		public bool TryDequeue(int timeout, out T value)
		{
			lock (this)
			{
				if (Count > 0)
				{
					value = base.Dequeue();
					return true;
				}

				_mre.Reset();
			}

			// The wait happens outside the lock so that Enqueue can take the lock and Set the
			// event.
			_mre.WaitOne(timeout, false);

			lock (this)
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
