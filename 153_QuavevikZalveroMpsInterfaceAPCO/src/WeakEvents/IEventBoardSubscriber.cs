/*
 * Adds to the shared subscriber interface one method taking a sender and event args, which
 * TcpClient uses to react to TraceOnEventArgs.
 */
using System;

namespace Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents
{
	public interface IEventBoardSubscriber : QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces.IEventBoardSubscriber
	{
		void EventBoard_EventPosted(object sender, System.EventArgs e);
	}
}
