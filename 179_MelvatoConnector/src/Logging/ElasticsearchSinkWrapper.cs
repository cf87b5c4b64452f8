/*
 * Serilog sink that forwards events to an inner Elasticsearch sink, which is rebuilt each time
 * Configuration is assigned. Assigning Configuration disposes the current inner sink. When logging
 * is enabled and endpoints are listed, it then creates a new inner sink whose connection is either
 * AWS-signed or secured with a client certificate. Emit, the rebuild and disposal all share one
 * lock, so an event never reaches a sink that is being swapped or disposed. While no inner sink
 * exists, events are dropped.
 */
using System;
using System.Linq;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Amazon;
using Amazon.Runtime;
using Elasticsearch.Net;
using Elasticsearch.Net.Aws;
using Melvato.Connector.DTO.InterfaceConfiguration;
using Serilog.Core;
using Serilog.Events;
using Serilog.Sinks.Elasticsearch;

namespace Melvato.Connector.Logging
{
    public class ElasticsearchSinkWrapper : ILogEventSink, IDisposable
    {
        private ElasticsearchSink _elasticsearchSink;
        private readonly object _sinkLock = new object();
        private CustomerInterfaceLoggingConfigurationV1 _configuration;

        public CustomerInterfaceLoggingConfigurationV1 Configuration
        {
            get
            {
                return this._configuration;
            }

            set
            {
                this._configuration = value;
                // The rebuild runs on every assignment, even of the same object. If it fails,
                // there is no inner sink, and the caller sees no error.
                this.HandleConfigurationChange(value);
            }
        }

        public void Emit(LogEvent logEvent)
        {
            lock (_sinkLock)
            {
                _elasticsearchSink?.Emit(logEvent);
            }
        }

        public void Dispose()
        {
            this.DisposeSink();
        }

        private void HandleConfigurationChange(CustomerInterfaceLoggingConfigurationV1 configuration)
        {
            try
            {
                lock (_sinkLock)
                {
                    // The old sink is disposed before any check, so a configuration that disables
                    // logging or lists no endpoints also stops output. DisposeSink takes the same
                    // lock again, which Monitor allows on the thread that already holds it.
                    this.DisposeSink();

                    var nodeEndpoints = this.GetNodeEndpoints(configuration.AwsEnabled ? configuration.AwsElasticsearchNodeEndpoints : configuration.ElasticsearchNodeEndpoints);

                    if (configuration?.LoggingEnabled != true ||
                        nodeEndpoints.Length == 0)
                    {
                        return;
                    }

                    var sinkOptions = Melvato.Lib.Logging.Elasticsearch.CreateDefaultSinkOptions(configuration.ElasticsearchIndexFormat, nodeEndpoints);
                    sinkOptions.ModifyConnectionSettings = this.GetConnectionSettings(configuration, nodeEndpoints);
                    this._elasticsearchSink = new ElasticsearchSink(sinkOptions);
                }
            }
            catch
            {
                // We can swallow these temporarily
            }
        }

        private Uri[] GetNodeEndpoints(string nodeUris) => nodeUris
            ?.Split(';')
            ?.Select(x => new Uri(x))
            ?.ToArray() ?? Array.Empty<Uri>();

        private Func<ConnectionConfiguration, ConnectionConfiguration> GetConnectionSettings(
            CustomerInterfaceLoggingConfigurationV1 configuration,
            Uri[] endpoints)
        {
            if (configuration.AwsEnabled)
            {
                // This delegate ignores the configuration passed in and builds a new one pinned to
                // the first endpoint only. Requests are signed with the stored access key, secret
                // and region.
                return connectionConfiguration =>
                {
                AWSCredentials awsCredentials = new BasicAWSCredentials(configuration.AwsAccessKey, configuration.AwsSecretKey);
                    var connection = new AwsHttpConnection(awsCredentials, RegionEndpoint.GetBySystemName(configuration.AwsRegion));

                    return new ConnectionConfiguration(
                        new SingleNodeConnectionPool(endpoints.First()),
                        connection);
                };
            }


            return connectionConfiguration =>
            {
                // Server certificates are accepted only when the SSL policy reports no errors. The
                // client certificate is decoded from base64 and unlocked with the configured
                // password each time the delegate runs.
                connectionConfiguration.ServerCertificateValidationCallback((obj, cert, chain, policy) => { return policy == SslPolicyErrors.None; });
                var cert = new X509Certificate2(Convert.FromBase64String(configuration.ClientCertificate), configuration.ClientCertificatePassword);
                connectionConfiguration.ClientCertificate(cert);

                return connectionConfiguration;
            };
        }

        private void DisposeSink()
        {
            lock (_sinkLock)
            {
                _elasticsearchSink?.Dispose();
                _elasticsearchSink = null;
            }
        }
    }
}
