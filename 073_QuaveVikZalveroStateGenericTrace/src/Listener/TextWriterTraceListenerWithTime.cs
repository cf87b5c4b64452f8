using System;
using System.IO;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.State.Generic.TraceListener
{
    /// <summary>
    /// The trace log of a state or interface host: besides what goes through Trace, it writes every
    /// TraceWriteEventArgs posted on the host's board, at the entry's level, as
    /// "time Error: ClassName-... : MethodName-... : TraceMessage-...". The board holds it weakly;
    /// the view that made it keeps it, and Trace.Listeners once it is added there.
    /// </summary>
    public class TextWriterTraceListenerWithTime : QuaveVik.Zalvero.TraceListener.TextWriterTraceListenerWithTime, IEventBoardSubscriber
    {
        public TextWriterTraceListenerWithTime(Stream stream, EventBoard eventBoard)
            : base(stream)
        {
            eventBoard.AddSubscriber(this);
        }

        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            TraceWriteEventArgs entry = e as TraceWriteEventArgs;
            if (entry != null)
            {
                WriteEntry(String.Format("{0}-{1} : {2}-{3} : {4}-{5}", "ClassName", entry.ClassName, "MethodName", entry.MethodName, "TraceMessage", entry.TraceMessage),
                           entry.TraceLevel.ToString(), entry.TraceLevel);
            }
        }
    }

    /// <summary>
    /// The rolling log file of QuaveVik.Zalvero.TraceListener, under the name the state hosts use.
    /// </summary>
    public class FileStreamWithBackup : QuaveVik.Zalvero.TraceListener.FileStreamWithBackup
    {
        public FileStreamWithBackup(string path, long maxFileLength, int maxFileCount, FileMode mode)
            : base(path, maxFileLength, maxFileCount, mode)
        {
        }
    }
}

namespace QuaveVik.Zalvero.State.Generic.TraceListener.DataAccess
{
    /// <summary>
    /// The trace settings view imports this namespace but uses no type of it; the log file class
    /// is FileStreamWithBackup of the namespace above. It holds no public type in this build.
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}
