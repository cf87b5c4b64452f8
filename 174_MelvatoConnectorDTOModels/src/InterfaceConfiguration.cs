using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO.Compression;
using System.Linq;
using System.Security.Authentication;
using Melvato.Connector.DTO.Attributes;
using Newtonsoft.Json;

namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// Values left out of the JSON keep the initializers below. MorseL, GoogleMaps,
    /// MelvatoCertificate and SupportedInterfaceFeatures have no initializer, so they stay null
    /// until set.
    /// </summary>
    public class InterfaceConfiguration
    {
        [Required(AllowEmptyStrings = false)]
        public string Version { get; set; }

        [Required(AllowEmptyStrings = false)]
        public string ConnectorImplementationVersion { get; set; }

        /// <summary>
        /// Initialized so that a configuration which omits this block still gets the 45_000 ms
        /// timeout and 3 import delays from CommunicationSettings.
        /// </summary>
        [Required]
        public CommunicationSettings Communication { get; set; } = new CommunicationSettings();

        [Required(AllowEmptyStrings = false)]
        public string SqlLitePath { get; set; }

        [Required(AllowEmptyStrings = false)]
        public string MelvatoUriSsl { get; set; }

        /// <summary>
        /// The default empty set means the customer has disabled no features.
        /// </summary>
        [Required]
        public ISet<InterfaceFeatureV1> CustomerDisabledInterfaceFeatures { get; set; } = new HashSet<InterfaceFeatureV1>();

        /// <summary>
        /// Defaults to 120 s, which is 2 minutes.
        /// </summary>
        public int ExistenceCheckPeriodInSeconds { get; set; } = 120;

        /// <summary>
        /// No initializer, so this is 0 when omitted.
        /// </summary>
        public int PushIntervalInMilliseconds { get; set; }

        [Required]
        public DocumentDedupeCacheSettings DocumentDedupeCacheSettings { get; set; } = new DocumentDedupeCacheSettings();

        /// <summary>
        /// Defaults to 10 s between position pushes.
        /// </summary>
        public int PositionPushIntervalInSeconds { get; set; } = 10;

        /// <summary>
        /// The number of the interval in seconds to wait between trying to recover documents that
        /// have not been successfully sent to Melvato. This must take into account the fact
        /// that we will try to recover this number of times.
        /// </summary>
        public int InitialBackoffInSeconds { get; set; } = 1;

        /// <summary>
        /// The maximum backoff timer, in seconds. This limits the growth of the backoff timer. The maximum
        /// number of retries should be set in conjunction with this value.
        /// </summary>
        public int MaxBackoffInSeconds { get; set; } = 60;

        /// <summary>
        /// The maximum number of retries since the recovery timer was decreased.
        /// </summary>
        public int MaxRecoverAttempts { get; set; } = 5;

        public int DefaultDocumentSourceCacheCapacity { get; set; } = 100;

        public IDictionary<DocumentTypeV1, int> DocumentSourceCacheCapacity { get; set; } = new Dictionary<DocumentTypeV1, int>();

        public int ImportFailureCacheCapacity { get; set; } = 100;

        public int ImportFailureThreshold { get; set; } = 5;

        [Required]
        public MorseLSettings MorseL { get; set; }

        [Required]
        public GoogleMapSettings GoogleMaps { get; set; }

        /// <summary>
        /// GetNetworkSafeCopy sets this to null, so a copy never carries the certificate path or
        /// passphrase.
        /// </summary>
        [Required]
        public MelvatoCertificateSettings MelvatoCertificate { get; set; }

        /// <summary>
        /// IsInterfaceFeatureEnabled calls Contains on this set and on
        /// CustomerDisabledInterfaceFeatures, so both must be non-null before it runs.
        /// </summary>
        [Required]
        public ISet<InterfaceFeatureV1> SupportedInterfaceFeatures { get; set; }

        /// <summary>
        /// This property enables indenting for requests/responses that are sent from shared lib to Melvato.
        /// Because of CPU load, this is disabled by default.
        /// </summary>
        public bool DangerouslyEnableDebugNetworkLogger { get; set; }

        /// <summary>
        /// This proprety enables logging for patch release.
        /// This include logic related to patching releases.
        /// </summary>
        public bool DangerouslyEnableDebugLoggingForPatching { get; set; }

        /// <summary>
        /// Compression level of all instances of GzipStream.
        /// Useful if the Interface wants to control compression level to compromise compression time vs 
        /// efficient compression somewhat.
        /// </summary>
        public CompressionLevel GzipCompressionLevel { get; set; } = CompressionLevel.Fastest;

        /// <summary>
        /// A feature must be supported and also not disabled by the customer. For example, with
        /// supported {A, B} and disabled {B}, A returns true and B returns false.
        /// </summary>
        public bool IsInterfaceFeatureEnabled(InterfaceFeatureV1 interfaceFeature) =>
            SupportedInterfaceFeatures.Contains(interfaceFeature) && !CustomerDisabledInterfaceFeatures.Contains(interfaceFeature);

        /// <summary>
        /// Verify Copy of a InterfaceConfiguration and remove secrets
        /// </summary>
        /// <returns>copy</returns>
        public static InterfaceConfiguration GetNetworkSafeCopy(InterfaceConfiguration config) => new InterfaceConfiguration
        {
            Communication = config.Communication,
            DangerouslyEnableDebugNetworkLogger = config.DangerouslyEnableDebugNetworkLogger,
            DefaultDocumentSourceCacheCapacity = config.DefaultDocumentSourceCacheCapacity,
            DocumentDedupeCacheSettings = config.DocumentDedupeCacheSettings,
            DocumentSourceCacheCapacity = config.DocumentSourceCacheCapacity,
            ExistenceCheckPeriodInSeconds = config.ExistenceCheckPeriodInSeconds,
            GoogleMaps = config.GoogleMaps,
            ImportFailureCacheCapacity = config.ImportFailureCacheCapacity,
            ImportFailureThreshold = config.ImportFailureThreshold,
            MorseL = config.MorseL,
            MelvatoCertificate = null,
            MelvatoUriSsl = config.MelvatoUriSsl,
            PositionPushIntervalInSeconds = config.PositionPushIntervalInSeconds,
            PushIntervalInMilliseconds = config.PushIntervalInMilliseconds,
            SqlLitePath = config.SqlLitePath,
            SupportedInterfaceFeatures = config.SupportedInterfaceFeatures,
            CustomerDisabledInterfaceFeatures = config.CustomerDisabledInterfaceFeatures,
            Version = config.Version,
            GzipCompressionLevel = config.GzipCompressionLevel,
            ConnectorImplementationVersion = config.ConnectorImplementationVersion,
            DangerouslyEnableDebugLoggingForPatching = config.DangerouslyEnableDebugLoggingForPatching

        };
    }
}
