using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Web;
using System.Windows.Forms;

namespace RemoteConnectionManager.TraceConsole
{
    /// <summary>
    /// A browser that shows trace messages as HTML rows: EmptyDocument is the page template (a
    /// plain page when empty), BeginInitialize (re)loads it with the messages kept so far. At most
    /// MaxMessages are kept; past that, the oldest are dropped down to MinMessages.
    /// </summary>
    public class TraceBrowser : WebBrowser
    {
        private List<string> _rows = new List<string>();

        public string CallstackText { get; set; }
        public string DateTimeFormat { get; set; }
        public string DingbatText { get; set; }
        public string EmptyDocument { get; set; }
        public int MaxMessages { get; set; }
        public int MinMessages { get; set; }
        public string MessageTypeFormat { get; set; }
        public string SourceFormat { get; set; }
        public string StackContentsFormat { get; set; }
        public string ThreadIdFormat { get; set; }

        public void BeginInitialize()
        {
            string template = string.IsNullOrEmpty(EmptyDocument) ? "<html><body><table>{0}</table></body></html>" : EmptyDocument;
            string rows;
            lock (_rows)
                rows = string.Join("", _rows.ToArray());
            DocumentText = template.Contains("{0}") ? template.Replace("{0}", rows) : template + rows;
        }

        public void AddMessage(TraceEventCache eventCache, string source, TraceEventType eventType, string message)
        {
            StringBuilder row = new StringBuilder("<tr><td>" + HttpUtility.HtmlEncode(DingbatText) + "</td>");
            if (eventCache != null)
            {
                row.Append("<td>" + string.Format(DateTimeFormat ?? "{0}", eventCache.DateTime.ToLocalTime()) + "</td>");
                row.Append("<td>" + string.Format(ThreadIdFormat ?? "{0}", eventCache.ThreadId) + "</td>");
            }
            row.Append("<td>" + HttpUtility.HtmlEncode(string.Format(SourceFormat ?? "{0}", source)) + "</td>");
            row.Append("<td>" + HttpUtility.HtmlEncode(message) + "</td></tr>");
            lock (_rows)
            {
                _rows.Add(row.ToString());
                if (MaxMessages > 0 && _rows.Count > MaxMessages)
                    _rows.RemoveRange(0, _rows.Count - MinMessages);
            }
        }
    }

    /// <summary>
    /// Trace listener that hands each trace message to a TraceBrowser.
    /// </summary>
    public class HtmlTraceListener : TraceListener
    {
        private TraceBrowser _browser;

        public HtmlTraceListener(string name, TraceBrowser browser) : base(name)
        {
            _browser = browser;
        }

        public override void Write(string message)
        {
            _browser.AddMessage(null, Name, TraceEventType.Information, message);
        }

        public override void WriteLine(string message)
        {
            Write(message);
        }

        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string message)
        {
            _browser.AddMessage(eventCache, source, eventType, message);
        }
    }
}
