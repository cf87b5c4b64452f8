using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Melvato.Connector;
using Melvato.Connector.DTO.Models;
using MelvatoHub;
using QuaveVik.Zalvero.FieldOps.Melvato;
using Serilog;
using Xunit;

namespace FieldOps.Tests
{
    /// <summary>
    /// 146's delegate in 179's run loop, as 180's MelvatoConnectionManager starts it (just behind its licence check),
    /// on the sample that the installation's StartupPath.xml names, against the hub stand-in.
    /// </summary>
    public class DelegateTests
    {
        private static string MakeCertificate(string folder, string name)
        {
            foreach (var arguments in new[] { $"req -x509 -newkey rsa:2048 -nodes -days 2 -subj /CN={name} -keyout {name}.key -out {name}.crt",
                $"pkcs12 -export -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1 -passout pass:test -inkey {name}.key -in {name}.crt -out {name}.pfx" })
            {
                using (var process = Process.Start(new ProcessStartInfo("openssl", arguments) { WorkingDirectory = folder, UseShellExecute = false, RedirectStandardError = true }))
                {
                    process.StandardError.ReadToEnd();
                    process.WaitForExit();
                }
            }
            return Path.Combine(folder, name + ".pfx");
        }

        [Fact]
        public async Task RunLoopPushesTheInstallationsAgencies()
        {
            string previous = Environment.CurrentDirectory;
            using (var sample = new Sample())
            using (var hub = new Hub(0, new X509Certificate2(MakeCertificate(sample.Folder, "hub"), "test", X509KeyStorageFlags.Exportable)))
            using (var cts = new CancellationTokenSource(TimeSpan.FromMinutes(2)))
            {
                try
                {
                    Environment.CurrentDirectory = sample.Folder;
                    File.WriteAllText("StartupPath.xml", $"<StartupPaths><StartupPath value=\"{sample.Folder}/\"/></StartupPaths>");
                    // The agency and connector settings that 180's Field Ops screens save (FOConfig for the default agency, FOConnect).
                    var settings = new QuaveVik.Zalvero.State.Generic.DataAccess.COMMON.ZalveroSettings(new QuaveVik.Zalvero.State.Generic.WeakEvents.EventBoard(), sample.Folder + "/");
                    foreach (string agency in new[] { "<Default>", "FOIDPolice" })
                        Assert.True(settings.SaveSetting("FOConfig", new QuaveVik.Zalvero.Common.Objects.FieldOpsConfigString { ConsoleTheme = "DEFAULT" }.tRecBuffer, "MPS", "1", agency, true, "01"));
                    Assert.True(settings.SaveSetting("FOConnect", new QuaveVik.Zalvero.Common.Objects.FieldOpsConnConfigString { PoliceAgencyID = "P-SPD-001" }.tRecBuffer, "MPS", "1", "", true, "01"));
                    hub.Start();
                    var configuration = new InterfaceConfiguration
                    {
                        Version = "1",
                        ConnectorImplementationVersion = "1",
                        SqlLitePath = Path.Combine(sample.Folder, "connector.db"),
                        MelvatoUriSsl = $"ws://127.0.0.1:{hub.Port}/connector",
                        MorseL = new MorseLSettings { MaxRecordBatch = 100, MaxRecordBatchByteSize = 10 * 1024 * 1024, TimeoutInMilliSeconds = 60_000 },
                        GoogleMaps = new GoogleMapSettings(),
                        MelvatoCertificate = new MelvatoCertificateSettings { CertificatePath = MakeCertificate(sample.Folder, "agency"), CertificatePassphrase = "test" },
                        SupportedInterfaceFeatures = new HashSet<InterfaceFeatureV1> { InterfaceFeatureV1.GeneralAvailability }
                    };
                    // On its own thread: a delegate that cannot start shows a message box (under Xvfb) instead of returning.
                    var connector = new InterfaceBuilder<RunContext>().UseDelegate(new ZalveroMelvatoDelegate()).UseConfiguration(configuration)
                        .UseLogger(new LoggerConfiguration().CreateLogger()).Build();
                    var run = Task.Run(() => connector.Run(cts.Token));

                    System.Collections.Concurrent.ConcurrentDictionary<string, Newtonsoft.Json.Linq.JToken> agencies;
                    while (!hub.Documents.TryGetValue("Agency", out agencies) || agencies.Count == 0)
                    {
                        Assert.False(run.IsCompleted, run.Exception?.ToString());
                        await Task.Delay(200, cts.Token);
                    }
                    Assert.Equal("SAMPLE POLICE DEPARTMENT", (string)agencies["P-SPD-001"]["Name"]);
                    Assert.Equal("SPD 001", (string)agencies["P-SPD-001"]["Abbreviation"]);
                    Assert.Equal("PA0000000", (string)agencies["P-SPD-001"]["Ori"]);
                    cts.Cancel();
                }
                finally
                {
                    Environment.CurrentDirectory = previous;
                }
            }
        }
    }
}
