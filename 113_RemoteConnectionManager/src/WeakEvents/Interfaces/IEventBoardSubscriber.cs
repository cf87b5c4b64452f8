/*
 * Receivers of posted board events implement this single callback.
 */
using System;

namespace RemoteConnectionManager.WeakEvents.Interfaces
{
	public interface IEventBoardSubscriber
	{
		#region Methods

		void EventBoard_EventPosted(object sender, System.EventArgs e);

		#endregion
	}
}
