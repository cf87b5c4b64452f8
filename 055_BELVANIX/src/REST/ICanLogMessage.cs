/*
 * Defines the logging contract. It has a severity scale with alias names, two Log overloads (one
 * takes a message exchange reference), and an extension that logs a message with a null exception.
 */
using BELVANIX.REST.Models;
using System;

namespace BELVANIX.REST
{
    public enum LogMessageSeverity
    {
        Trace,
        Debug,
        Info,
        Warning,
        Error,
        Fatal,
        Exception,
        /// <summary>
        /// Each alias reuses its target's value, so Information == Info and Critical == Fatal.
        /// </summary>
        Information = Info,
        INFO = Info,
        Warn = Warning,
        Critical = Fatal
    }

    public interface ICanLogMessage
    {
        void Log(LogMessageSeverity severity, string message, Exception ex);
        void Log(LogMessageSeverity severity, string message, Exception ex, MessageExchangeReference reference);
    }

    public static class CanLogMessageExtensions
    {
        /// <summary>
        /// Logs a message that carries no exception.
        /// </summary>
        public static void Log(this ICanLogMessage logger, LogMessageSeverity severity, string message)
        {
            logger.Log(severity, message, null);
        }
    }
}
