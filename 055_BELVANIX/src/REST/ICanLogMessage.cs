using BELVANIX.REST.Models;
using System;

namespace BELVANIX.REST
{
    /// <summary>
    /// Values rise in declaration order, so Exception has the highest numeric value.
    /// </summary>
    public enum LogMessageSeverity
    {
        Trace,
        Debug,
        Warning,
        Error,
        Fatal,
        Exception
    }

    public interface ICanLogMessage
    {
        void Log(LogMessageSeverity severity, string message, Exception ex);
        /// <summary>
        /// This overload ties the entry to a message exchange through its reference.
        /// </summary>
        void Log(LogMessageSeverity severity, string message, Exception ex, MessageExchangeReference reference);
    }
}
