using System.Collections.Generic;
using Melvato.Connector;
using Melvato.Connector.DTO.Models;
using Xunit;

namespace FieldOps.Tests
{
    public class CommunicationSettingsTests
    {
        [Fact]
        public void DisabledTimeoutCheckLetsAShorterTimeoutThrough()
        {
            var configuration = new InterfaceConfiguration
            {
                Version = "1", ConnectorImplementationVersion = "1", SqlLitePath = "x.db", MelvatoUriSsl = "ws://127.0.0.1:1/",
                MorseL = new MorseLSettings { MaxRecordBatch = 100, MaxRecordBatchByteSize = 10 * 1024 * 1024, TimeoutInMilliSeconds = 60_000 },
                Communication = new CommunicationSettings { DisableDefaultTimeoutCheck = true, MelvatoResponseTimeoutInMilliSeconds = 30_000 },
                GoogleMaps = new GoogleMapSettings(), MelvatoCertificate = new MelvatoCertificateSettings { CertificatePath = "agency.pfx" },
                SupportedInterfaceFeatures = new HashSet<InterfaceFeatureV1>()
            };

            new InterfaceBuilder<ConnectorTests.AgencyRunContext>().UseConfiguration(configuration);
        }
    }
}
