/*
 * Binds one message exchange to an ILogService. The constructor asks the service for a new
 * MessageExchangeReference. Every logging call then forwards to the service with that reference
 * attached, so all entries from one instance share the exchange. Dispose ends the exchange, so the
 * intended order is construct, log, then dispose, typically through a using block.
 */
using BELVANIX.Logging.Types;
using BELVANIX.REST;
using BELVANIX.REST.Models;
using System;
using System.Threading.Tasks;

namespace BELVANIX.Logging
{
    public class DisposableLogger : IDisposableLogger
    {
        private MessageExchangeReference m_reference;
        private ILogService Data;

        public DisposableLogger(ILogService service, string description, LogContextType type)
        {
            Data = service;
            m_reference = Data.NewMessageExchangeReference(description, type);            
        }

        /// <summary>
        /// The Task returned by EndMessageExchange is not awaited, so Dispose can return before the
        /// exchange has been closed.
        /// </summary>
        void IDisposable.Dispose()
            => Data.EndMessageExchange(m_reference).FireAndForget();

        void IDisposableLogger.Log(LogMessageSeverity severity, string message, Exception e)
            => Data.Log(severity, message, e, m_reference);

        /// <summary>
        /// This overwrites the reference on the caller's event args, so the same args object now
        /// carries this exchange after the call.
        /// </summary>
        void IDisposableLogger.Log(object o, LogMessageEventArgs e)
        {
            e.MessageExchangeReference = m_reference;
            Data.Log(o, e);
        }

        void IDisposableLogger.LogTrace(string message, params object[] args)
            => Data.LogTrace(m_reference, message, args);

        void IDisposableLogger.LogDebug(string message, params object[] args)
            => Data.LogDebug(m_reference, message, args);

        void IDisposableLogger.LogError(string message, params object[] args)
            => Data.LogError(m_reference, message, args);

        /// <summary>
        /// The argument order differs from the interface here: the message goes to the service as
        /// the format string with no format arguments.
        /// </summary>
        void IDisposableLogger.LogException(string message, Exception e)
            => Data.LogException(m_reference, e, message);

        void IDisposableLogger.LogHttpTransmission(TransmissionDirection direction, string requestContent, string api, string verb, string responseContent, long timeMilliseconds, int statusCode, string statusText)
            => Data.LogHttpTransmission(m_reference, direction, requestContent, api, verb, responseContent, timeMilliseconds, statusCode, statusText);

        void IDisposableLogger.LogTransmission(TransmissionDirection direction, string requestContent, string descriptor, string responseContent, long timeMilliseconds, bool isError)
            => Data.LogTransmission(m_reference, direction, requestContent, descriptor, responseContent, timeMilliseconds, isError);

        void IDisposableLogger.LogWarning(string message, params object[] args)
            => Data.LogWarning(m_reference, message, args);

        /// <summary>
        /// Links a call id to this instance's exchange; the returned task is passed straight back
        /// to the caller.
        /// </summary>
        Task IDisposableLogger.AddAssociatedCallIdAsync(string callId)
            => Data.AddAssociatedCallIdAsync(callId, m_reference);

        Task IDisposableLogger.AddAssociatedUnitIdAsync(string unitId)
            => Data.AddAssociatedUnitIdAsync(unitId, m_reference);
    }
}
