/*
 * Wraps a System.Diagnostics TraceSource that each instance creates once with every level enabled,
 * and writes error, critical, warning and information events to it. Each public method builds its
 * text through GetMessage, which lays out a timestamp, the class name, the method name, the
 * description and the joined parameters on tab-indented lines. The finished text then goes to
 * TraceEvent with the matching event type. Where the output ends up depends on the listeners
 * configured for the source name passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;



namespace QuaveVik.Zalvero.Mail.MailBL.HelperClasses
{ 
    public class LogWriterHelper
    {
        private System.Diagnostics.TraceSource _TS;    
        private string _traceSource = string.Empty;

        //**************************************************************************** 
        // One-Time Initialization 
        //**************************************************************************** 
        public LogWriterHelper(string traceSource)
        {
            _traceSource = traceSource;
            //* Initialize the above tracesource to write "All" events into it. 
            _TS = new System.Diagnostics.TraceSource(traceSource, System.Diagnostics.SourceLevels.All);  
        }

        //**************************************************************************** 
        // Trace Events for Logging 
        //**************************************************************************** 
        public void LogError(string className, string methodName, string description, List<string> parameterList)
        {
            // Errors use event id 1, while the critical, warning and information methods all use
            // id 2, so the id alone cannot tell those three apart.
            _TS.TraceEvent(System.Diagnostics.TraceEventType.Error, 1, GetMessage(className, methodName, description, parameterList));
        }

        public void LogCritical(string className, string methodName, string description, List<string> parameterList)
        {
            _TS.TraceEvent(System.Diagnostics.TraceEventType.Critical, 2, GetMessage(className, methodName, description, parameterList));
        }

        public void LogWarning(string className, string methodName, string description, List<string> parameterList)
        {
            _TS.TraceEvent(System.Diagnostics.TraceEventType.Warning, 2, GetMessage(className, methodName, description, parameterList));
        }

        public void LogInformation(string className, string methodName, string description, List<string> parameterList)
        {
            _TS.TraceEvent(System.Diagnostics.TraceEventType.Information, 2, GetMessage(className, methodName, description, parameterList));
        }

        private string GetMessage(string className, string methodName, string description, List<string> parameterList)
        {
            string tmpParameters = string.Empty;
            // Each parameter is followed by a newline and a tab, so ["a", "b"] becomes
            // "a\n\tb\n\t". An empty list gives an empty string, and a null list makes the ForEach
            // call throw.
            parameterList.ForEach(parm =>
            {
                tmpParameters = tmpParameters + parm + "\n\t";                
            });

            // Each label and value pair sits on its own line, as in "\n\tClass:Foo". The
            // description and the parameter block follow without labels, and the time is the local
            // DateTime.Now written in the u pattern.
            return string.Format("\n\t{0}:{1}\n\t{2}:{3}\n\t{4}:{5}\n\t{6}\n\t{7}",
                "Date/Time", string.Format("{0:u}", DateTime.Now),
                "Class", className,                
                "Method", methodName,
                description, 
                tmpParameters);
        }
    }
}
