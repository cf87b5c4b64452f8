/*
 * Carries one log entry (a severity, a message, an optional exception and an optional
 * message-exchange reference) to log event handlers.
 */
using System;

namespace BELVANIX.REST
{
    public class LogMessageEventArgs : EventArgs
    {
        /// <summary>
        /// When no reference is supplied it defaults to null, not MessageExchangeReference.Empty.
        /// </summary>
        public LogMessageEventArgs(LogMessageSeverity severity, string message, Exception exception, Models.MessageExchangeReference reference = null)
        {
            LogMessageSeverity = severity;
            Message = message;
            Exception = exception;
            MessageExchangeReference = reference;
        }

        public string Message { get; set; }
        public LogMessageSeverity LogMessageSeverity { get; set; }
        public Exception Exception { get; set; }
        public Models.MessageExchangeReference MessageExchangeReference { get; set; }
    }
}
