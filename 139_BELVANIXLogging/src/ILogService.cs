/*
 * Central logging contract. Most methods come in two overloads, one standalone and one tagged with
 * a MessageExchangeReference. NewMessageExchangeReference opens an exchange and EndMessageExchange
 * closes it. Call and unit ids can be associated with an open reference, and the WithCode variants
 * attach a code to warnings and errors.
 */
using BELVANIX.REST;
using BELVANIX.REST.Models;
using System;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace BELVANIX.Logging
{
    public interface ILogService
    {
        void Log(LogMessageSeverity severity, string message, Exception e);
        /// <summary>
        /// Only this overload takes an error code, and the code is optional, defaulting to null.
        /// </summary>
        void Log(LogMessageSeverity severity, string message, Exception e, MessageExchangeReference reference, string errorCode = null);
        void Log(object o, LogMessageEventArgs e);
        void LogTrace(string message, params object[] args);
        void LogTrace(MessageExchangeReference reference, string message, params object[] args);
        void LogDebug(string message, params object[] args);
        void LogDebug(MessageExchangeReference reference, string message, params object[] args);
        void LogErrorWithCode(string code, string message, params object[] args);
        void LogError(string message, params object[] args);
        void LogError(MessageExchangeReference reference, string message, params object[] args);
        void LogException(Exception e, string message, params object[] args);
        /// <summary>
        /// Unlike the exchange-level LogException, this one takes format arguments after the
        /// message.
        /// </summary>
        void LogException(MessageExchangeReference reference, Exception e, string message, params object[] args);
        void LogHttpTransmission(MessageExchangeReference reference, Types.TransmissionDirection direction, string requestContent = null, string api = null, string verb = null, string responseContent = null, long timeMilliseconds = 0, int statusCode = 0, string statusText = null);
        void LogTransmission(MessageExchangeReference reference, Types.TransmissionDirection direction, string requestContent = null, string descriptor = null, string responseContent = null, long timeMilliseconds = 0, bool isError = false);
        void LogWarning(string message, params object[] args);
        void LogWarningWithCode(string code, string message, params object[] args);
        void LogWarning(MessageExchangeReference reference, string message, params object[] args);
        Task AddAssociatedCallIdAsync(string callId, MessageExchangeReference reference);
        Task AddAssociatedUnitIdAsync(string unitId, MessageExchangeReference reference);
        /// <summary>
        /// Opens an exchange and returns its reference, which the caller passes back to the tagged
        /// overloads and finally to EndMessageExchange.
        /// </summary>
        MessageExchangeReference NewMessageExchangeReference(string description, LogContextType type);
        Task EndMessageExchange(MessageExchangeReference reference);
    }
}
