using System;
using System.IO;
using Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents;
using Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents.EventArgs;

namespace Quavevik.Zalvero.Mps.Interface.APCO.Managers
{
    /// <summary>
    /// The interface's trace log (065's listener): LogManager hands it each trace event posted on the
    /// board to write.
    /// </summary>
    public class TextWriterTraceListenerWithTime : QuaveVik.Zalvero.TraceListener.TextWriterTraceListenerWithTime
    {
        public TextWriterTraceListenerWithTime(Stream stream, EventBoard eventBoard)
            : base(stream)
        {
        }

        public void WriteToLog(TraceWriteEventArgs entry)
        {
            WriteEntry(String.Format("{0}-{1} : {2}-{3} : {4}-{5}", "ClassName", entry.ClassName, "MethodName", entry.MethodName, "TraceMessage", entry.TraceMessage),
                       entry.TraceLevel.ToString(), entry.TraceLevel);
        }
    }
}
