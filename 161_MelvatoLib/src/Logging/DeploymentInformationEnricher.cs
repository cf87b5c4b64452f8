/*
 * Serilog enricher that adds a DeploymentInfo property, built from a DeploymentInformation object,
 * to log events. The property is built once, on the first Enrich call, with the property factory
 * passed to that call and with destructuring on, so the three values become a structured object.
 * Later events reuse the cached property. AddPropertyIfAbsent leaves alone any event that already
 * has a DeploymentInfo property.
 */
using System;

using Serilog.Core;
using Serilog.Events;

namespace Melvato.Lib.Logging
{
    public class DeploymentInformationEnricher : ILogEventEnricher
    {
        private const string DeploymentInfoPropertyName = "DeploymentInfo";
        private readonly DeploymentInformation _deploymentInfo;

        private Lazy<LogEventProperty>? _getEventProperty;

        public DeploymentInformationEnricher(DeploymentInformation deploymentInfo)
        {
            _deploymentInfo = deploymentInfo ?? throw new ArgumentNullException(nameof(deploymentInfo));
        }

        // **Public/external methods**
        public void Enrich(LogEvent logEvent, ILogEventPropertyFactory propertyFactory)
        {
            // For information about why we use a Lazy object below, see the explanation here:
            // https://github.com/serilog/serilog/wiki/Developing-a-logenricher#optimize-for-the-common-case
            _getEventProperty = _getEventProperty ?? new Lazy<LogEventProperty>(() =>
            {
                var content = new
                {
                    StackId = _deploymentInfo.StackId,
                    StackName = _deploymentInfo.StackName,
                    ServerName = _deploymentInfo.ServerName
                };
                return propertyFactory.CreateProperty(DeploymentInfoPropertyName, content, true);
            });

            // The three values are read when Value is first evaluated, so later changes to the
            // DeploymentInformation do not show up in the property.
            var eventProperty = _getEventProperty.Value;

            logEvent.AddPropertyIfAbsent(eventProperty);
        }
    }
}
