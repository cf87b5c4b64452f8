/*
 * Registers the deployment enricher on a Serilog enrichment configuration. A null config throws
 * here, and a null info throws in the enricher's constructor.
 */
using System;
using Serilog;

namespace Melvato.Lib.Logging
{
    public static class DeploymentInformationEnricherExtensions
    {
        public static LoggerConfiguration WithDeploymentInformation(
            this Serilog.Configuration.LoggerEnrichmentConfiguration config,
            DeploymentInformation info)
        {
            if (config == null) throw new ArgumentNullException(nameof(config));
            return config.With(new DeploymentInformationEnricher(info));
        }
    }
}
