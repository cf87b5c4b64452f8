/*
 * A Serilog enricher that adds a UtcTimestamp property holding the event's timestamp converted to
 * a UTC DateTime. It leaves any existing property of that name in place. WithUtcTimestamp adds
 * this enricher to a logger configuration's enrichment chain.
 */
using System;
using Serilog;
using Serilog.Configuration;
using Serilog.Core;
using Serilog.Events;

namespace Melvato.Lib.Logging
{
    public class UtcLogEnricher : ILogEventEnricher
    {
        public void Enrich(LogEvent logEvent, ILogEventPropertyFactory lepf) => 
            logEvent.AddPropertyIfAbsent(lepf.CreateProperty("UtcTimestamp", logEvent.Timestamp.UtcDateTime));
    }

    public static class UtcLoggerConfigurationExtensions
    {
        public static LoggerConfiguration WithUtcTimestamp(this LoggerEnrichmentConfiguration enrichmentConfiguration)
        {
            if (enrichmentConfiguration == null) throw new ArgumentNullException(nameof(enrichmentConfiguration));
            return enrichmentConfiguration.With<UtcLogEnricher>();
        }
    }
}
