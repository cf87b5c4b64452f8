using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.Messaging.Common.WeakEvents
{
	public class EventBoard
	{
        private List<WeakReference> _subscribers = new List<WeakReference>();
     
		/// <summary>
		/// An exception thrown by a subscriber is discarded; later subscribers still get the post and
		/// dead entries are still removed. A copy of the list is enumerated, so subscribing during a post is safe.
		/// </summary>
		public void PostEvent(object sender, EventArgs e)
		{
            // Removed after the loop; changing the list inside foreach throws.
            List<WeakReference> deadReferences = new List<WeakReference>();

            try
            {
                foreach (WeakReference wr in new List<WeakReference>(_subscribers))
                {
                    if (wr != null)
                    {
                        if (wr.IsAlive)
                        {
                            IEventBoardSubscriber subscriber = wr.Target as IEventBoardSubscriber;
                            // Target may be collected after IsAlive; a later post drops it.
                            if (subscriber != null)
                            {
                                try
                                {
                                    subscriber.EventBoard_EventPosted(sender, e);
                                }
                                catch
                                {
                                }
                            }
                        }
                        else
                        {
                            deadReferences.Add(wr);
                        }
                    }
                }

                foreach (WeakReference wr in deadReferences)
                {
                    _subscribers.Remove(wr);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Held weakly; the caller must keep the subscriber alive.
        /// </summary>
        public void AddSubscriber(IEventBoardSubscriber reader)
        {
            _subscribers.Add(new WeakReference(reader));
        }       
	}
}
