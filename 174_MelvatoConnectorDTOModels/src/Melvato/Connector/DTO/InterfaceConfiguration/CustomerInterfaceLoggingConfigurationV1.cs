using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Melvato.Connector.DTO.InterfaceConfiguration
{
    /// <summary>
    /// DTO for configuration settings that control the logging of events from the CommonInterface.
    /// </summary>
    public class CustomerInterfaceLoggingConfigurationV1
    {

        /// <summary>
        /// Provides the interface stack name as part of the publish default configuration step to update the configuration for the right stack.
        /// Used internally by Melvato UI publish command, not used for Common Interface API integration.
        /// </summary>
        public string StackName { get; set; }

        /// <summary>
        /// Default is false. Used to determine if logging will occur.
        /// </summary>
        public bool LoggingEnabled { get; set; } = false;
        /// <summary>
        /// Default is LogLevel.Debug. Sets the minimum log level for log entries.
        /// </summary>
        public CustomerInterfaceLogLevelV1 LogLevel { get; set; } = CustomerInterfaceLogLevelV1.Debug;
        /// <summary>
        /// The Aws-prefixed and plain Elasticsearch settings are separate property sets that this
        /// class never chooses between. Every string here stays null unless the payload sets it.
        /// </summary>
        public string AwsElasticsearchNodeEndpoints { get; set; }
        public string AwsElasticsearchIndexFormat { get; set; }
        /// <summary>
        /// Off unless set, the same default as LoggingEnabled.
        /// </summary>
        public bool AwsEnabled { get; set; } = false;
        public string AwsRegion { get; set; }
        public string AwsAccessKey { get; set; }
        public string AwsSecretKey { get; set; }
        public string ElasticsearchNodeEndpoints { get; set; }
        public string ElasticsearchIndexFormat { get; set; }
        public string ClientCertificate { get; set; }
        public string ClientCertificatePassword { get; set; }

    }
}
