/*
 * The callback EventBoard invokes on each still-alive subscriber whenever an event is posted.
 */
using System;

namespace QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces
{
	public interface IEventBoardSubscriber
	{
		/// <summary>
		/// Receives the sender and arguments exactly as passed to PostEvent.
		/// </summary>
		void EventBoard_EventPosted(object sender, EventArgs e);
	}
}
