using System;

namespace QuaveVik.Zalvero.State.Generic.WeakEvents
{
	/// <summary>
	/// The board of the state and interface hosts: the same weak-reference board as the messaging
	/// one, under the namespace those parts import, so one board can be handed to parts of both
	/// families (a trace listener, a messaging broker).
	/// </summary>
	public class EventBoard : QuaveVik.Zalvero.Messaging.Common.WeakEvents.EventBoard
	{
	}
}
