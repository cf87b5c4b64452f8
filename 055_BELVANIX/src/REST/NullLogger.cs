/*
 * Logger whose two Log overloads both discard every message, exception and reference they receive.
 */
using BELVANIX.REST.Models;
using System;

namespace BELVANIX.REST
{
    class NullLogger : ICanLogMessage
    {
        public void Log(LogMessageSeverity severity, string message, Exception ex)
        {
        }

        public void Log(LogMessageSeverity severity, string message, Exception ex, MessageExchangeReference reference)
        {
        }
    }
}
