using System.Diagnostics;

namespace Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs
{
	/// <summary>
	/// A trace line posted on the board; the trace listener (073) writes it to the log.
	/// </summary>
	public class TraceWriteEventArgs : QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs
	{
		public TraceWriteEventArgs(string className, string methodName, string traceMessage, TraceLevel traceLevel)
			: base(className, methodName, traceMessage, traceLevel)
		{
		}
	}

	/// <summary>
	/// Turns tracing on or off.
	/// </summary>
	public class TraceOnEventArgs : QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceOnEventArgs
	{
		public TraceOnEventArgs(bool traceOn)
			: base(traceOn)
		{
		}
	}
}
