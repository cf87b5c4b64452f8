/*
 * Holds the AWS Elasticsearch settings and adds a sink for one of three loggers, each with its own
 * index format. ConfigureLogger does nothing and returns false if the config is null, if any of
 * endpoint, region, access key or secret is blank, or if the chosen index format is blank.
 * Otherwise it adds a sink to config.WriteTo and returns true, so callers can tell whether a
 * logger was wired.
 */
using System;
using System.Linq;

using Serilog;
using Serilog.Sinks.Elasticsearch;

namespace Melvato.Lib.Logging
{
    public class ElasticsearchAwsLoggingConfiguration
    {
        public Uri? Endpoint { get; set; }
        public string? Region { get; set; }
        public string? AccessKeyId { get; set; }
        public string? SecretAccessKey { get; set; }

        public string? ApplicationIndexFormat { get; set; }
        public string? MetricsIndexFormat { get; set; }
        public string? DebuggingIndexFormat { get; set; }

        public bool ConfigureApplicationLogger(LoggerConfiguration config)
        {
            return ConfigureLogger(config, ApplicationIndexFormat);
        }
        
        public bool ConfigureMetricsLogger(LoggerConfiguration config)
        {
            return ConfigureLogger(config, MetricsIndexFormat);
        }
        
        public bool ConfigureDebuggingLogger(LoggerConfiguration config)
        {
            return ConfigureLogger(config, DebuggingIndexFormat);
        }
        
        private bool ConfigureLogger(LoggerConfiguration config, string indexFormat)
        {
            if (config == null || !HasEndpointAndCredentials() || string.IsNullOrWhiteSpace(indexFormat))
                return false;

            var options = Elasticsearch.CreateDefaultSinkOptions(indexFormat, Endpoint);
            Elasticsearch.ElasticsearchAws(
                config.WriteTo,
                options,
                Endpoint,
                Region,
                AccessKeyId,
                SecretAccessKey);
            
            return true;
        }

        private bool HasEndpointAndCredentials()
        {
            // Endpoint is turned into a string so it can be checked for blankness along with the
            // other three values. A null Endpoint becomes null and fails the check.
            return new[] {Endpoint?.ToString(), Region, AccessKeyId, SecretAccessKey}.All(x => !string.IsNullOrWhiteSpace(x));
        }
    }
}
