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
using Melvato.Client.Lib.Communication;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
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
        internal static string MakeCertificate(string folder, string name)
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

        /// <summary>Runs the delegate in the run loop on a sample holding a call, its unit and the unit's officer (a Field Ops user), and hands the job the hub once the first agencies are in.</summary>
        private static async Task RunOnSample(Func<Hub, Guid, Task> job)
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
                    // A call, the unit on it and its jurisdiction code (MPSCODES JR) in the CAD files that 023's poller and DranoRo read (DISK.DAT
                    // slot 1); the poller names four in mixed case, which MONO_IOMAP does not map: links under those names.
                    sample.AddFile<Dispatch, DispatchDALC>("DISPATCH", "CallNum", "CallNum", "CallNum", "CallDate+CallTime+CallSec");
                    sample.AddFile<OpenCall, OpenCallDALC>("OPENCALL", "CallNum");
                    sample.AddFile<Poudisp, PoudispDALC>("POUDISP", "CallNum+Seq");
                    sample.AddFile<Callveh, CallvehDALC>("CALLVEH", "CallNum");
                    sample.AddFile<CallProt, CallProtDALC>("CALLPROT", "CallNumber");
                    sample.AddFile<Callprty, CallprtyDALC>("CALLPRTY", "CallNum");
                    sample.AddFile<Callnarr, CallnarrDALC>("CALLNARR", "CallNum");
                    sample.AddFile<Callloc, CalllocDALC>("CALLLOC", "CallNum");
                    sample.AddFile<CallEMD, CallEMDDALC>("CALLEMD", "CallNumber");
                    sample.AddFile<Calllink, CalllinkDALC>("CALLLINK", "CallNum");
                    sample.AddFile<E911Link, E911LinkDALC>("E911LINK", "CallNum");
                    sample.AddFile<MPSCont, MPSContDALC>("MPSCONT", "CaseNumber", "CaseNumber", "CaseNumber");
                    sample.AddFile<Curinfo, CurinfoDALC>("CURINFO", "CODETYPE+KeyCode+Shift");
                    sample.AddFile<Mpscodes, MpscodesDALC>("MPSCODES", "Table+KeyCode");
                    QuaveVik.Zalvero.Sample.SampleBuilder.CreateFile(sample.Environment.Disk(1) + "FIREINFO.ZUR", typeof(Fireinfo), typeof(FireinfoDALC), new[] { "UnitCode" });
                    foreach (string name in new[] { "OpenCall", "Dispatch", "CurInfo", "FireInfo" })
                        Process.Start("ln", "-s " + name.ToUpper() + ".ZUR " + sample.Environment.Disk(1) + name + ".ZUR").WaitForExit();
                    using (var dalc = new DispatchDALC(sample.Environment.DataFilePath("DISPATCH")))
                    {
                        var call = new Dispatch { CallNum = "2026-000101", Troop = "SPD", Barracks = "001", CallDate = "20261214", CallTime = "0500", CreatedDate = "20261214", CreatedTime = "0500",
                            ReasonText = "ALARM", ReasonCode = "BURGLAR ALARM", CompleteYN = "N", Priority = "1", StreetNum = "100", StreetName = "MAIN", StreetSuf = "ST", Jurisdiction = "SPD", CallTakerID = "OFC1" };
                        Assert.Equal(BtrStatus.Ok, dalc.Insert(ref call));
                    }
                    using (var dalc = new OpenCallDALC(sample.Environment.DataFilePath("OPENCALL")))
                    {
                        var call = new OpenCall { CallNum = "2026-000101" };
                        Assert.Equal(BtrStatus.Ok, dalc.Insert(ref call));
                    }
                    using (var dalc = new PoudispDALC(sample.Environment.DataFilePath("POUDISP")))
                    {
                        var unit = new Poudisp { CallNum = "2026-000101", Seq = "01", Unit = "1A10" };
                        Assert.Equal(BtrStatus.Ok, dalc.Insert(ref unit));
                    }
                    using (var dalc = new CurinfoDALC(sample.Environment.DataFilePath("CURINFO")))
                    {
                        var unit = new Curinfo { CODETYPE = "U", KeyCode = "1A10", Shift = "1", Unit = "1A10", Troop = "SPD", Barracks = "001", ONCALLNUM = "2026-000101", CurrentUnitStatus = "ENRT", UnitType = "P", Officer1 = "OFC1" };
                        Assert.Equal(BtrStatus.Ok, dalc.Insert(ref unit));
                    }
                    using (var dalc = new MpscodesDALC(sample.Environment.DataFilePath("MPSCODES")))
                    {
                        var code = new Mpscodes { Table = "JR", KeyCode = "SPD", Desc = "SAMPLE CITY", A2 = "pa", AorI = "A", ModifiedDate = "20261214", ModifiedTime = "0500" };
                        Assert.Equal(BtrStatus.Ok, dalc.Insert(ref code));
                    }
                    // The officer on the unit, a Field Ops user (LOGON, FFCODES, SECURITY: its logon record "*" and a user record with a right set, changed after the run's start).
                    sample.AddFile<LOGON, LOGONDALC>("LOGON", "LogOnID");
                    sample.AddFile<FFCodes, FFCodesDALC>("FFCODES", "ID", "LastName*", "Troop+Barracks*", "MobileID*", "ModifiedDate+ModifiedTime*", "LogOnID*");
                    sample.AddFile<Security, SecurityDALC>("SECURITY", "ID+SysType", "ModifiedDate+ModifiedTime*");
                    sample.AddFile<USR2GRP, USR2GRPDALC>("USR2GRP", "ID+GroupID", "GroupID+ID*", "ID+GroupID*");
                    using (var logons = new LOGONDALC(sample.Environment.DataFilePath("LOGON")))
                    using (var officers = new FFCodesDALC(sample.Environment.DataFilePath("FFCODES")))
                    using (var security = new SecurityDALC(sample.Environment.DataFilePath("SECURITY")))
                    {
                        var logon = new LOGON { LogOnID = "OFC1", Password = "OFC1PW", ExpDate = "99999999", ActiveYN = "Y", EnabledYN = "Y", NumberOfConsecutiveFailures = "0" };
                        var officer = new FFCodes { ID = "OFC1", LogOnID = "OFC1", LastName = "SMITH", FirstName = "JOHN", Troop = "SPD", Barracks = "001" };
                        var rights = new Security { ID = "OFC1", SysType = "U", SecString = "1", ModifiedDate = DateTime.Now.ToString("yyyyMMdd"), ModifiedTime = "2359" };
                        Assert.Equal(BtrStatus.OK, logons.Insert(ref logon));
                        Assert.Equal(BtrStatus.OK, officers.Insert(ref officer));
                        Assert.Equal(BtrStatus.OK, security.Insert(ref rights));
                        var logonRights = new Security { ID = "OFC1", SysType = "*" };
                        Assert.Equal(BtrStatus.OK, security.Insert(ref logonRights));
                    }
                    Assert.True(settings.SaveSetting("ConTheme", new ConThemeCtrlString { Priority1Color = "255" }.tRecBuffer, "MPS", "#AGENCY", "", true, "DEFAULT"));
                    var registered = new TaskCompletionSource<string>();
                    hub.Registered += id => registered.TrySetResult(id);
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

                    while (!hub.Documents.TryGetValue("Agency", out var agencies) || agencies.Count == 0)
                    {
                        Assert.False(run.IsCompleted, run.Exception?.ToString());
                        await Task.Delay(200, cts.Token);
                    }
                    await job(hub, Guid.Parse(await registered.Task));
                    cts.Cancel();
                }
                finally
                {
                    Environment.CurrentDirectory = previous;
                }
            }
        }

        /// <summary>The hub's next call of the given method (the connector's answers come in as calls).</summary>
        private static Newtonsoft.Json.Linq.JArray Next(Hub hub, string method)
        {
            while (hub.Received.TryTake(out var call, TimeSpan.FromSeconds(30)))
                if (call.Method == method) return call.Arguments;
            throw new TimeoutException(method);
        }

        [Fact]
        public Task RunLoopPushesTheInstallationsAgenciesCallsUnitsUsersAndCodes() => RunOnSample(async (hub, connection) =>
        {
            Newtonsoft.Json.Linq.JToken Document(string type, string id) =>
                hub.Documents.TryGetValue(type, out var documents) && documents.TryGetValue(id, out var document) ? document : null;
            for (var until = DateTime.Now.AddMinutes(1); Document("Incident", "2026-000101") == null || Document("EmergencyResource", "1A10") == null || Document("User", "P-OFC1") == null; await Task.Delay(200))
                Assert.True(DateTime.Now < until, string.Join(",", hub.Documents.Keys));
            var agency = Document("Agency", "P-SPD-001");
            Assert.Equal("SAMPLE POLICE DEPARTMENT", (string)agency["Name"]);
            Assert.Equal("SPD 001", (string)agency["Abbreviation"]);
            Assert.Equal("PA0000000", (string)agency["Ori"]);
            var incident = Document("Incident", "2026-000101");
            Assert.Equal("100 MAIN ST", (string)incident["Location"]["FreeFormAddressText"]);
            Assert.Equal("SAMPLE CITY", (string)incident["Location"]["City"]);
            Assert.Equal("P-SPD-001", (string)incident["DispatchAgencyExternalId"]);
            Assert.Equal("1", (string)incident["PriorityExternalId"]);
            Assert.Equal(new[] { "1A10" }, incident["ResponderEmergencyResourceExternalIds"].ToObject<string[]>());
            var unit = Document("EmergencyResource", "1A10");
            Assert.Equal("2026-000101", (string)unit["IncidentExternalId"]);
            Assert.Equal("P", (string)unit["TypeExternalId"]);
            Assert.Equal("P-OFC1", (string)unit["Personnel"][0]["ExternalUserId"]);
            var user = Document("User", "P-OFC1");
            Assert.Equal("SMITH, JOHN", (string)user["FullName"]);
            Assert.Equal("1A10", (string)user["EmergencyResourceExternalId"]);
            Assert.Equal("High - Emergency", (string)Document("Priority", "1")["Description"]);
            Assert.Equal("SAMPLE CITY", (string)Document("Jurisdiction1", "SPD")["Name"]);
            // Positions: the delegate never reads any, so none is pushed.
            Assert.False(hub.Documents.TryGetValue("Position", out var positions) && positions.Count > 0);
            // On connection the hub's customer agency is kept in the renew certificate screen's setting (FORenewCer, read as the screen reads it).
            var renewal = new QuaveVik.Zalvero.State.Generic.DataAccess.COMMON.ZalveroSettings(new QuaveVik.Zalvero.State.Generic.WeakEvents.EventBoard(), Environment.CurrentDirectory + "/").GetSetting("FORenewCer", "MPS", "1", "", "01", true);
            Assert.Equal(hub.CustomerAgencyId.ToString(), new FieldOpsRenewCertConfigString { AutoTrimFields = true, tRecBuffer = renewal }.CustomerAgencyID);
        });

        [Fact]
        public Task FieldUserIsAuthenticatedAgainstTheLogonRecords() => RunOnSample(async (hub, connection) =>
        {
            var backplane = new MelvatoBackplane(new LoggerConfiguration().CreateLogger(), hub);
            foreach (var (password, result) in new[] { ("OFC1PW", AuthenticationResultTypeV1.Success), ("WRONG", AuthenticationResultTypeV1.InvalidLoginAttempt) })
            {
                var request = Guid.NewGuid();
                await backplane.SendMessageToConnectionId(connection, "Authenticate", "ofc1", password, request, null, Guid.NewGuid(), "MDT1", null);
                var answer = Next(hub, "AuthenticateWithAgencyResponse");
                Assert.Equal(request, answer[1].ToObject<Guid>());
                Assert.Equal((int)result, (int)answer[0]["AuthenticationResult"]);
                if (result == AuthenticationResultTypeV1.Success) Assert.Equal("P-OFC1", (string)answer[0]["UserExternalId"]);
            }
        });

        /// <summary>The hub asks for an officer's arrest cases between two dates: only the one inside them comes back, to the asking connection.</summary>
        [Fact]
        public Task CaseSearchAnswersTheHubsQueryWithTheArrestsInTheDates() => RunOnSample(async (hub, connection) =>
        {
            using (var arrests = new ArrestDALC(new QuaveVik.Zalvero.Common.QuasaLin(Environment.CurrentDirectory + "/").DataFilePath("ARREST")))
            {
                foreach (var (number, date) in new[] { ("2026-AR-000007", "20261210"), ("2026-AR-000003", "20261120") })
                {
                    var arrest = new Arrest { ArrestNum = number, ArrestDate = date, ArrestTime = "1400", ReportedDate = date };
                    Assert.Equal(BtrStatus.OK, arrests.Insert(ref arrest));
                }
            }
            var filter = new CaseSearchFilterV1 { UserExternalId = "P-OFC1", CaseNumber = "AR", IncidentStartDate = new DateTimeOffset(2026, 12, 1, 0, 0, 0, TimeSpan.Zero), IncidentEndDate = new DateTimeOffset(2026, 12, 14, 0, 0, 0, TimeSpan.Zero) };
            await new MelvatoBackplane(new LoggerConfiguration().CreateLogger(), hub).SendMessageToConnectionId(connection, "CaseSearch", filter, "device-connection");
            var answer = Next(hub, "CaseSearchResponse");
            Assert.Equal("2026-AR-000007", (string)Assert.Single(answer[0])["CaseNumber"]);
            Assert.Equal("device-connection", (string)answer[1]);
        });
    }
}
