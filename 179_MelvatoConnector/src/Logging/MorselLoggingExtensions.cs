/*
 * Extension method that lets a Serilog configuration register a MorselLoggingSink through WriteTo,
 * passing the flag and the optional format provider straight to the sink's constructor.
 */
using Serilog.Configuration;
using Serilog.Core;
using System;

namespace Melvato.Connector.Logging
{
    public static class MorselLoggingExtensions
    {
        public static Serilog.LoggerConfiguration MorselLoggingSink(this LoggerSinkConfiguration loggerConfiguration, bool dangerouslyEnableDebugNetworkLogger, IFormatProvider formatProvider = null)
        {
            return loggerConfiguration.Sink(new MorselLoggingSink(dangerouslyEnableDebugNetworkLogger, formatProvider));
        }
    }
}
