/*
 * Packages one trace message for the event board: source class, method, message text and
 * TraceLevel, with the posting time folded into the class name. The presenter and service create
 * one in each catch block, passing ex.ToString() as the message and TraceLevel.Error.
 */
using System;
using System.Diagnostics;

namespace QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs
{
    public class TraceWriteEventArgs : System.EventArgs
    {
        private string _className;
        private string _methodName;
        private string _traceMessage;
        private TraceLevel _traceLevel;

        public TraceWriteEventArgs(string className, string methodName, string traceMessage, TraceLevel traceLevel)
        {
            // The time is stamped at construction, so ClassName reads like "EventTime:
            // <DateTime.Now text> TraceSettingsService"; assigning ClassName later replaces the
            // stamp as well.
            _className = "EventTime: " + DateTime.Now.ToString() + " " + className;
            _methodName = methodName;
            _traceMessage = traceMessage;
            _traceLevel = traceLevel;
        }

        #region Public Properties
        public string ClassName
        {
            get { return _className; }
            set { _className = value; }
        }

        public string MethodName
        {
            get { return _methodName; }
            set { _methodName = value; }
        }

        public string TraceMessage
        {
            get { return _traceMessage; }
            set { _traceMessage = value; }
        }

        public TraceLevel TraceLevel
        {
            get { return _traceLevel; }
            set { _traceLevel = value; }
        }
        #endregion
    }
}
