/*
 * Logging contract scoped to a single message exchange, mirroring ILogService without the
 * reference parameter. Disposing is meant to end the exchange. Transmission details are optional
 * and default to null, zero or false.
 */
using BELVANIX.REST;
using BELVANIX.REST.Models;
using System;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace BELVANIX.Logging
{
    public interface IDisposableLogger : IDisposable
    {
        void Log(LogMessageSeverity severity, string message, Exception e);
        void Log(object o, LogMessageEventArgs e);
        void LogTrace(string message, params object[] args);
        void LogDebug(string message, params object[] args);
        void LogError(string message, params object[] args);
        void LogException(string message, Exception e);
        /// <summary>
        /// The status code defaults to 0, which falls outside 200–299 and would be shown as a
        /// failure by ConsoleLogDisplayer.
        /// </summary>
        void LogHttpTransmission(Types.TransmissionDirection direction, string requestContent = null, string api = null, string verb = null, string responseContent = null, long timeMilliseconds = 0, int statusCode = 0, string statusText = null);
        void LogTransmission(Types.TransmissionDirection direction, string requestContent = null, string descriptor = null, string responseContent = null, long timeMilliseconds = 0, bool isError = false);
        void LogWarning(string message, params object[] args);

        Task AddAssociatedCallIdAsync(string callId);
        Task AddAssociatedUnitIdAsync(string unitId);
    }
}
