/*
 * A thread-safe queue: Enqueue and TryDequeue lock on the instance and share a manual-reset event,
 * so a consumer waits up to a timeout for an item that a producer adds.
 */
using System.Collections.Generic;
using System.Threading;

namespace QuaveVik.Zalvero.Messaging.Common.AsyncSockets.Queues
{
    internal class LockingQueue<T> : Queue<T>
	{
	  readonly ManualResetEvent _mre = new ManualResetEvent(false);

	  public LockingQueue(int size) : base(size) {}

      public bool IsEmpty => Count == 0;

      public void Enqueue(T obj)
	  {
		lock(this) { base.Enqueue(obj); _mre.Set(); }
	  }

	  public bool TryDequeue(int timeout, out T value)
	  {
		lock(this)
		{   if( Count > 0)    { value = Dequeue(); return true; }
			else              _mre.Reset();
		}

		// The timeout is in milliseconds, and the Set call in Enqueue ends the wait early.
		_mre.WaitOne(timeout, false);

		lock(this)
		{   if( Count > 0)   { value = Dequeue(); return true; }
			else             { value = default(T); return false; }
		}
	  }
	}
}
