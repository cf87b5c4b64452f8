using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace QuaveVik.Zalvero.TraceListener
{
    /// <summary>
    /// Trace listener that writes each line with the local time in front, e.g.
    /// "03/14/2024 09:26:53.589 Error: ClassName-SocketClient : MethodName-Send : ...". The category
    /// that callers pass to Trace.WriteLine ("Error", "Exception", "Warning", "Info", "Information")
    /// is held against TraceLevel; any other category counts as Verbose. With TraceListEnabled "Y"
    /// each line is also added to TraceListView. Built without a stream it writes nothing.
    /// </summary>
    public class TextWriterTraceListenerWithTime : TextWriterTraceListener
    {
        private TraceLevel _traceLevel = TraceLevel.Verbose;
        private string _traceListEnabled = "N";
        private ListView _traceListView;

        public TextWriterTraceListenerWithTime()
        {
        }

        public TextWriterTraceListenerWithTime(Stream stream)
            : base(stream)
        {
        }

        /// <summary>
        /// Highest level written; Off writes nothing. Verbose until set.
        /// </summary>
        public TraceLevel TraceLevel
        {
            get { return _traceLevel; }
            set { _traceLevel = value; }
        }

        /// <summary>
        /// "Y" shows each written line in TraceListView as well; any other value stops it.
        /// </summary>
        public string TraceListEnabled
        {
            get { return _traceListEnabled; }
            set { _traceListEnabled = value; }
        }

        public ListView TraceListView
        {
            get { return _traceListView; }
            set { _traceListView = value; }
        }

        public override void WriteLine(string message)
        {
            WriteEntry(message, null, TraceLevel.Verbose);
        }

        public override void WriteLine(string message, string category)
        {
            WriteEntry(message, category, LevelOf(category));
        }

        /// <summary>
        /// Clears the lines shown in TraceListView.
        /// </summary>
        public void RemoveListViewTransaction()
        {
            ListView listView = _traceListView;
            if (listView == null || listView.IsDisposed)
            {
                return;
            }

            if (listView.InvokeRequired)
            {
                listView.BeginInvoke((MethodInvoker)delegate { listView.Items.Clear(); });
            }
            else
            {
                listView.Items.Clear();
            }
        }

        /// <summary>
        /// Writes "time category: message" when level is within TraceLevel; a line without a
        /// category counts as Verbose.
        /// </summary>
        protected void WriteEntry(string message, string category, TraceLevel level)
        {
            if (level == TraceLevel.Off || level > _traceLevel)
            {
                return;
            }

            string line = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss.fff") + " " +
                          (string.IsNullOrEmpty(category) ? message : category + ": " + message);
            lock (this)
            {
                base.WriteLine(line);
                if (Trace.AutoFlush)
                {
                    Flush();
                }
            }
            AddToListView(line);
        }

        private static TraceLevel LevelOf(string category)
        {
            switch ((category ?? string.Empty).Trim().ToUpperInvariant())
            {
                case "ERROR":
                case "EXCEPTION":
                    return TraceLevel.Error;
                case "WARNING":
                    return TraceLevel.Warning;
                case "INFO":
                case "INFORMATION":
                    return TraceLevel.Info;
                default:
                    return TraceLevel.Verbose;
            }
        }

        private void AddToListView(string line)
        {
            ListView listView = _traceListView;
            if (_traceListEnabled != "Y" || listView == null || listView.IsDisposed || !listView.IsHandleCreated)
            {
                return;
            }

            listView.BeginInvoke((MethodInvoker)delegate { listView.Items.Add(line); });
        }
    }
}
