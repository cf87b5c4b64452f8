using System;

namespace Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents
{
	/// <summary>
	/// This interface's board: the state hosts' weak-reference board (093) under the namespace its
	/// managers import, so the trace listener of 073 can subscribe to it too.
	/// </summary>
	public class EventBoard : QuaveVik.Zalvero.State.Generic.WeakEvents.EventBoard
	{
	}
}
