/*
 * Serilog sink that passes events on to the static Serilog.Log logger only when
 * dangerouslyEnableDebugNetworkLogger was set at construction; otherwise it discards every event.
 */
using Serilog.Core;
using Serilog.Events;
using System;

namespace Melvato.Connector.Logging
{
    public class MorselLoggingSink : ILogEventSink
    {
        private readonly IFormatProvider _formatProvider;
        private readonly bool _dangerouslyEnableDebugNetworkLogger;

        public MorselLoggingSink(bool dangerouslyEnableDebugNetworkLogger, IFormatProvider formatProvider)
        {
            _dangerouslyEnableDebugNetworkLogger = dangerouslyEnableDebugNetworkLogger;
            _formatProvider = formatProvider;
        }

        public void Emit(LogEvent logEvent)
        {
            if (!_dangerouslyEnableDebugNetworkLogger)
            {
                return;
            }
            // Verbose events are dropped even when the flag is on; events at all higher levels are
            // written again unchanged.
            if (logEvent.Level != LogEventLevel.Verbose)
            {
                Serilog.Log.Write(logEvent);
            }
        }
    }
}
