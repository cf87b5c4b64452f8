using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Melvato.Client.Lib.Communication;
using Melvato.Connector;
using Melvato.Connector.DTO.Models;
using Melvato.Connector.DTO.Models.Queries;
using Melvato.Crypto;
using MelvatoHub;
using Serilog;
using Xunit;

namespace FieldOps.Tests
{
    public class ConnectorTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "fieldops-" + Guid.NewGuid().ToString("N"));

        public ConnectorTests() => Directory.CreateDirectory(_folder);

        public void Dispose() => Directory.Delete(_folder, true);

        /// <summary>A self-signed certificate with its RSA key, as a PKCS#12 file Mono reads.</summary>
        private string MakeCertificate(string name)
        {
            var pfx = Path.Combine(_folder, name + ".pfx");
            Run("openssl", $"req -x509 -newkey rsa:2048 -nodes -days 2 -subj /CN={name} -keyout {name}.key -out {name}.crt");
            Run("openssl", $"pkcs12 -export -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1 -passout pass:test -inkey {name}.key -in {name}.crt -out {pfx}");
            return pfx;
        }

        private void Run(string file, string arguments)
        {
            using (var process = Process.Start(new ProcessStartInfo(file, arguments) { WorkingDirectory = _folder, UseShellExecute = false, RedirectStandardError = true }))
            {
                process.StandardError.ReadToEnd();
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
            }
        }

        [Fact]
        public async Task RunLoopRegistersSecuresPushesAgenciesAndExecutesHubCommand()
        {
            var hubCertificate = new X509Certificate2(MakeCertificate("hub"), "test", X509KeyStorageFlags.Exportable);
            using (var hub = new Hub(0, hubCertificate))
            using (var cts = new CancellationTokenSource(TimeSpan.FromMinutes(2)))
            {
                var registered = new TaskCompletionSource<string>();
                hub.Registered += id => registered.TrySetResult(id);
                hub.Start();
                var configuration = new InterfaceConfiguration
                {
                    Version = "1",
                    ConnectorImplementationVersion = "1",
                    SqlLitePath = Path.Combine(_folder, "connector.db"),
                    MelvatoUriSsl = $"ws://127.0.0.1:{hub.Port}/connector",
                    MorseL = new MorseLSettings { MaxRecordBatch = 100, MaxRecordBatchByteSize = 10 * 1024 * 1024, TimeoutInMilliSeconds = 60_000 },
                    GoogleMaps = new GoogleMapSettings(),
                    MelvatoCertificate = new MelvatoCertificateSettings { CertificatePath = MakeCertificate("agency"), CertificatePassphrase = "test" },
                    SupportedInterfaceFeatures = new HashSet<InterfaceFeatureV1> { InterfaceFeatureV1.GeneralAvailability, InterfaceFeatureV1.Statusing, InterfaceFeatureV1.AdditionalSubjectToNcicSummaryQueries }
                };
                var fieldDelegate = new AgencyDelegate();
                var run = new InterfaceBuilder<AgencyRunContext>().UseDelegate(fieldDelegate).UseConfiguration(configuration)
                    .UseLogger(new LoggerConfiguration().CreateLogger()).Build().Run(cts.Token);

                var connectionId = await registered.Task;
                while (!hub.Documents.TryGetValue("Agency", out var agencies) || !agencies.ContainsKey("AG1"))
                {
                    Assert.False(run.IsCompleted, run.Exception?.ToString());
                    await Task.Delay(200, cts.Token);
                }
                Assert.Equal("CITY POLICE", (string)hub.Documents["Agency"]["AG1"]["Name"]);

                await new MelvatoBackplane(new LoggerConfiguration().CreateLogger(), hub).SendMessageToConnectionId(Guid.Parse(connectionId), "ExecuteCommand",
                    new RequestTokenV1 { RequestId = Guid.NewGuid() }, new ExecuteCommandRequestV1 { UserExternalId = "U7", CommandExternalId = "ONSCENE", TransitionExternalId = "OS" });
                Assert.True(hub.Received.TryTake(out var answer, TimeSpan.FromSeconds(30)));
                Assert.Equal("ExecuteCommandResponse", answer.Method);
                Assert.Equal((int)ExecuteCommandResponseTypeV1.Success, (int)answer.Arguments[1]["ResponseType"]);
                Assert.Equal("ONSCENE", fieldDelegate.Commands.Single().CommandExternalId);

                // A query: the answer goes back encrypted to the asking user's certificate.
                var user = new X509Certificate2(MakeCertificate("user"), "test");
                await new MelvatoBackplane(new LoggerConfiguration().CreateLogger(), hub).SendMessageToConnectionId(Guid.Parse(connectionId), "ExecuteQuery",
                    new RequestTokenV1 { RequestId = Guid.NewGuid() }, new QueryRequestV1 { RequestId = Guid.NewGuid(), Category = QueryCategoryV1.NCIC, UserExternalId = "U7", UserPublicKey = user.RawData });
                Assert.True(hub.Received.TryTake(out answer, TimeSpan.FromSeconds(30)));
                Assert.Equal("ExecuteQueryResponse", answer.Method);
                var payload = await answer.Arguments[1]["Payload"].ToObject<CryptoObject>().GetObjectAsync<QueryResponsePayloadV1>(user);
                Assert.Equal("NO RECORD FOR U7", System.Text.Encoding.UTF8.GetString(payload.Data));
                cts.Cancel();
            }
        }

        [Fact]
        public void ResponseTimeoutMustStayBelowTheMorseLTimeout()
        {
            InterfaceConfiguration Configuration(int morselTimeout, int responseTimeout) => new InterfaceConfiguration
            {
                Version = "1", ConnectorImplementationVersion = "1", SqlLitePath = "x.db", MelvatoUriSsl = "ws://127.0.0.1:1/",
                MorseL = new MorseLSettings { MaxRecordBatch = 100, MaxRecordBatchByteSize = 10 * 1024 * 1024, TimeoutInMilliSeconds = morselTimeout },
                Communication = new Melvato.Connector.DTO.Models.CommunicationSettings { MelvatoResponseTimeoutInMilliSeconds = responseTimeout },
                GoogleMaps = new GoogleMapSettings(), MelvatoCertificate = new MelvatoCertificateSettings { CertificatePath = "agency.pfx" },
                SupportedInterfaceFeatures = new HashSet<InterfaceFeatureV1>()
            };

            Assert.Throws<AggregateException>(() => new InterfaceBuilder<AgencyRunContext>().UseConfiguration(Configuration(60_000, 60_000)));
            Assert.Throws<AggregateException>(() => new InterfaceBuilder<AgencyRunContext>().UseConfiguration(Configuration(120_000, 45_000)));
            new InterfaceBuilder<AgencyRunContext>().UseConfiguration(Configuration(120_000, 50_000));
        }

        public class AgencyRunContext : IRunContext
        {
            public DateTimeOffset? Offset { get; set; }
        }

        /// <summary>The CAD side the connector is handed: one agency to push, and commands to carry out.</summary>
        private class AgencyDelegate : InterfaceDelegate<AgencyRunContext>
        {
            public ConcurrentBag<ExecuteCommandRequestV1> Commands { get; } = new ConcurrentBag<ExecuteCommandRequestV1>();

            private static Task<(AgencyRunContext runContext, IEnumerable<T> documents)> None<T>(AgencyRunContext context) =>
                Task.FromResult((context ?? new AgencyRunContext(), Enumerable.Empty<T>()));

            public override Task<ExecuteCommandResponseV1> ExecuteCommandAsync(ExecuteCommandRequestV1 commandRequest)
            {
                Commands.Add(commandRequest);
                return Task.FromResult(new ExecuteCommandResponseV1 { ResponseType = ExecuteCommandResponseTypeV1.Success });
            }

            public override Task<(AgencyRunContext runContext, IEnumerable<AgencyV1> agencies)> RequestAgencyUpdatesAsync(AgencyRunContext lastRunContext) =>
                Task.FromResult((new AgencyRunContext { Offset = DateTimeOffset.UtcNow }, (IEnumerable<AgencyV1>)new[] { new AgencyV1 { ExternalId = "AG1", Ori = "ORI0001", Name = "CITY POLICE", Abbreviation = "CPD" } }));

            public override Task ExecuteRawNcicQueryAsync(ExecuteQueryRequest queryRequest, Melvato.Connector.DTO.Models.Queries.Ncic.NcicQueryProgress progress) =>
                progress.ReportTextResult("NO RECORD FOR " + queryRequest.UserExternalId, true);

            public override Task<AuthenticationResponseV1> AuthenticateUserAsync(AuthenticationRequestV1 authenticationRequest) => throw new NotSupportedException();
            public override Task<DeAuthenticationResponseV1> DeAuthenticateUserAsync(DeAuthenticationRequestV1 deAuthenticationRequest) => throw new NotSupportedException();
            public override Task<UserAssignmentResponseV1> UserAssignToEmergencyResourceAsync(UserAssignmentRequestV1 assignmentRequestV1) => throw new NotSupportedException();
            public override Task<IEnumerable<CaseV1>> CaseSearchAsync(CaseSearchFilterV1 caseSearchfilterV1) => throw new NotSupportedException();
            public override Task OnDocumentImportsFailed(DocumentTypeV1 documentType, IDictionary<string, DocumentFailureReasonV1> failures) => Task.CompletedTask;
            public override Task<(AgencyRunContext runContext, IEnumerable<IncidentV1> incidents)> RequestIncidentUpdatesAsync(AgencyRunContext c) => None<IncidentV1>(c);
            public override Task<(AgencyRunContext runContext, IEnumerable<UserV1> users)> RequestUserUpdatesAsync(AgencyRunContext c) => None<UserV1>(c);
            public override Task<(AgencyRunContext runContext, IEnumerable<EmergencyResourceV1> emergencyResources)> RequestEmergencyResourcesUpdatesAsync(AgencyRunContext c) => None<EmergencyResourceV1>(c);
            public override Task<(AgencyRunContext runContext, IEnumerable<Jurisdiction1V1> jurisdiction1s)> RequestJurisdiction1sUpdatesAsync(AgencyRunContext c) => None<Jurisdiction1V1>(c);
            public override Task<(AgencyRunContext runContext, IEnumerable<Jurisdiction2V1> jurisdiction2s)> RequestJurisdiction2sUpdatesAsync(AgencyRunContext c) => None<Jurisdiction2V1>(c);
            public override Task<(AgencyRunContext runContext, IEnumerable<Jurisdiction3V1> jurisdiction3s)> RequestJurisdiction3sUpdatesAsync(AgencyRunContext c) => None<Jurisdiction3V1>(c);
            public override Task<(AgencyRunContext runContext, IEnumerable<PositionV1> positions)> RequestPositionsUpdatesAsync(AgencyRunContext c) => None<PositionV1>(c);
            public override Task<(AgencyRunContext runContext, IEnumerable<FilterConfigurationV1> filterConfigurations)> RequestFilterConfigurationsAsync(AgencyRunContext c) => None<FilterConfigurationV1>(c);
            public override Task<(AgencyRunContext runContext, IEnumerable<StatusV1> statuses)> RequestStatusUpdatesAsync(AgencyRunContext c) => None<StatusV1>(c);
            public override Task<(AgencyRunContext runContext, IEnumerable<PriorityV1> priorities)> RequestPriorityUpdatesAsync(AgencyRunContext c) => None<PriorityV1>(c);
            public override Task<(AgencyRunContext runContext, IEnumerable<EmergencyResourceTypeV1> emergencyResourceTypes)> RequestEmergencyResourceTypeUpdatesAsync(AgencyRunContext c) => None<EmergencyResourceTypeV1>(c);
            public override Task<(AgencyRunContext runContext, IEnumerable<CommandV1> commands)> RequestCommandsAsync(AgencyRunContext c) => None<CommandV1>(c);
            public override Task<(AgencyRunContext runContext, IEnumerable<TransitionV1> transitions)> RequestTransitionsAsync(AgencyRunContext c) => None<TransitionV1>(c);
            public override Task<(AgencyRunContext runContext, IEnumerable<GlobalConfigurationV1> globalConfigurations)> RequestGlobalConfigurationsAsync(AgencyRunContext c) => None<GlobalConfigurationV1>(c);
            public override Task<(AgencyRunContext runContext, IEnumerable<MessageV1> messageCenterDocuments)> RequestMessageCenterDocumentsAsync(AgencyRunContext c) => None<MessageV1>(c);
            public override Task<(AgencyRunContext runContext, IEnumerable<QuerySpecificationV1> querySpecifications)> RequestQuerySpecificationsAsync(AgencyRunContext c) => None<QuerySpecificationV1>(c);
            public override Task ProcessDeviceLocationAsync(ProcessDeviceLocationRequestV1 deviceLocation) => Task.CompletedTask;
            public override Task<IEnumerable<string>> RequestIncidentExistenceCheckAsync(AgencyRunContext c) => Task.FromResult(Enumerable.Empty<string>());
            public override Task<IEnumerable<string>> RequestEmergencyResourceExistenceCheckAsync(AgencyRunContext c) => Task.FromResult(Enumerable.Empty<string>());
            public override Task<IEnumerable<string>> RequestIncidentClosedStatuses() => Task.FromResult(Enumerable.Empty<string>());
            public override Task OnDocumentValidationError<T>(ValidationResults<T> results) => Task.CompletedTask;
            public override Task OnDocumentValidationCompleted<T>(ValidationResults<T> results) => Task.CompletedTask;
            public override Task<MediaProcessRequestResponse> ProcessMediaFileAsync(MediaProcessRequestV1 mediaRequest, string mediaFile) => throw new NotSupportedException();
        }
    }
}
