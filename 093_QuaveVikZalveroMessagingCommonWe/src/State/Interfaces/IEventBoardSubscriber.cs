using System;

namespace QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces
{
	/// <summary>
	/// A subscriber of the state hosts' board; it is one of the messaging board too, so either
	/// board delivers to it.
	/// </summary>
	public interface IEventBoardSubscriber : QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces.IEventBoardSubscriber
	{
	}
}
