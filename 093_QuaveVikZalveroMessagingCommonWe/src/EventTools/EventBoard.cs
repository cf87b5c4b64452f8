using System;

namespace QuaveVik.Zalvero.EventTools.EventBoard
{
	/// <summary>
	/// The board of the mail and AVL client windows: the same weak-reference board as the
	/// messaging one, under the namespace those clients import.
	/// </summary>
	public class EventBoard : QuaveVik.Zalvero.Messaging.Common.WeakEvents.EventBoard
	{
	}

	/// <summary>
	/// A view or manager that the client board delivers to.
	/// </summary>
	public interface IEventBoardSubscriber : QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces.IEventBoardSubscriber
	{
	}
}

namespace QuaveVik.Zalvero.EventTools.Dispatcher
{
	/// <summary>
	/// The mail preview view imports this namespace but uses no type of it; it holds no public
	/// type in this build.
	/// </summary>
	internal static class NamespaceDoc
	{
	}
}
