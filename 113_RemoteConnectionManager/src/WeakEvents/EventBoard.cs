using System.Collections.Generic;
using RemoteConnectionManager.WeakEvents.Interfaces;

namespace RemoteConnectionManager.WeakEvents
{
	// ----------------
	// Weak Event Board
	// ----------------

	public class EventBoard
	{
        /// <summary>
        /// Delivers to live subscribers synchronously on the caller's thread. Collected references
        /// are removed after the loop, because removing inside the foreach would throw.
        /// </summary>
        public void PostEvent(object sender, System.EventArgs e)
		{
			List<System.WeakReference> deadrefs = new List<System.WeakReference>();

			// An exception thrown by a subscriber is discarded and does not stop delivery to the
			// others or the pruning. A copy of the list is enumerated, so subscribing during delivery
			// is safe.
			try
			{
                foreach (System.WeakReference weakRef in new List<System.WeakReference>(_subscribers))
				{
					if (weakRef == null)
						continue;

					if (weakRef.IsAlive)
					{
                        // The target can be collected after IsAlive returned true, hence the null
                        // check.
                        IEventBoardSubscriber subscriber = weakRef.Target as IEventBoardSubscriber;
						if (subscriber != null)
						{
							try
							{
								subscriber.EventBoard_EventPosted(sender, e);
							}
							catch { }
						}
					}
					else
					{
						deadrefs.Add(weakRef);
					}
				}

                foreach (System.WeakReference weakRef in deadrefs)
					_subscribers.Remove(weakRef);
			}
			catch { }
		}

        public void AddSubscriber(IEventBoardSubscriber reader)
		{
            // Only a weak reference is kept, so subscribing does not keep the reader alive.
            _subscribers.Add(new System.WeakReference(reader));
		}

        private List<System.WeakReference> _subscribers = new List<System.WeakReference>();
	}
}
