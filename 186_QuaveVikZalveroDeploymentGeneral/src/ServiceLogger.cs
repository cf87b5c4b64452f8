using System;
using System.Diagnostics;

namespace QuaveVik.Zalvero.Deployment.GeneralService
{
    class ServiceLogger
    {
        private EventLog _serviceEventLog = null;
        private TextLog _textLog = null;

        public ServiceLogger(EventLog serviceEventLog, TextLog textLog)
        {
            _serviceEventLog = serviceEventLog;
            _textLog = textLog;
        }

        public void WriteEntry(String message, EventLogEntryType type)
        {
            try
            {
                _serviceEventLog.WriteEntry(message, type);
            }
            catch (Exception ex)
            {
                try
                {
                    _textLog.WriteLine(String.Format("{0}: {1}\r\n{2}\r\n\r\n-- Reason why this message could not be written to the event log:\r\n{3}\r\n\r\n\r\n", DateTime.Now.ToString(), type.ToString(), message, ex.ToString()));
                }
                catch
                {
                }
            }
        }
    }
}
