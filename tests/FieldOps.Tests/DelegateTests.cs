using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Melvato.Connector;
using Melvato.Connector.DTO.Models;
using MelvatoHub;
using QuaveVik.Zalvero.FieldOps.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.Managers.Melvato;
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
                    // The agency settings that 180's Field Ops screen saves (FOConfig for the default agency; FOConnect below, once the hub listens).
                    var settings = new QuaveVik.Zalvero.State.Generic.DataAccess.COMMON.ZalveroSettings(new QuaveVik.Zalvero.State.Generic.WeakEvents.EventBoard(), sample.Folder + "/");
                    foreach (string agency in new[] { "<Default>", "FOIDPolice" })
                        Assert.True(settings.SaveSetting("FOConfig", new QuaveVik.Zalvero.Common.Objects.FieldOpsConfigString { ConsoleTheme = "DEFAULT" }.tRecBuffer, "MPS", "1", agency, true, "01"));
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
                        var unit = new Curinfo { CODETYPE = "U", KeyCode = "1A10", Shift = "1", Unit = "1A10", Troop = "SPD", Barracks = "001", ONCALLNUM = "2026-000101", OnCallSeq = "01", CurrentUnitStatus = "ENRT", UnitType = "P", Officer1 = "OFC1" };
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
                    // The connector's settings as 180's connector screen saves them (FOConnect: hub URL, client certificate in the installation folder, a half-second push interval).
                    Assert.True(settings.SaveSetting("FOConnect", new QuaveVik.Zalvero.Common.Objects.FieldOpsConnConfigString { PoliceAgencyID = "P-SPD-001", URL = $"ws://127.0.0.1:{hub.Port}/connector",
                        CertName = Path.GetFileName(MakeCertificate(sample.Folder, "agency")), CertPassword = "test", PollInterval = "500" }.tRecBuffer, "MPS", "1", "", true, "01"));
                    // 180's MelvatoConnectionManager from just behind CheckValidLicense (its constructor, which refuses on the sample and exits):
                    // StartMelvatoInterface reads FOConfig, FOConnect and the appsettings.json that 180 ships, and runs the delegate in 179's loop.
                    var manager = (MelvatoConnectionManager)FormatterServices.GetUninitializedObject(typeof(MelvatoConnectionManager));
                    var eventBoard = new QuaveVik.Zalvero.State.Generic.WeakEvents.EventBoard();
                    foreach (var (name, value) in new (string, object)[] { ("_eventBoard", eventBoard), ("_quasaLin", sample.Environment), ("defaultAgencyID", "<Default>"), ("_settingFOConfigID", "FOConfig"),
                        ("_settingFOConnectionID", "FOConnect"), ("_zalveroInterfaceSettingsStruct", new ZalveroInterfaceSettingsStruct { ModuleID = 1, MsgIntWKSServerID = "01" }) })
                        typeof(MelvatoConnectionManager).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(manager, value);
                    var stopped = new Stopped();
                    eventBoard.AddSubscriber(stopped);
                    manager.StartMelvatoInterface();
                    try
                    {
                        while (!hub.Documents.TryGetValue("Agency", out var agencies) || agencies.Count == 0)
                        {
                            Assert.False(stopped.Event.IsSet, "the interface stopped");
                            await Task.Delay(200, cts.Token);
                        }
                        await job(hub, Guid.Parse(await registered.Task));
                    }
                    finally
                    {
                        manager.StopMelvatoInterface();
                        Assert.True(stopped.Event.Wait(TimeSpan.FromMinutes(1)));
                        // 180's store is named relative to the installation folder: the next test's is another file under the same name.
                        Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
                    }
                }
                finally
                {
                    Environment.CurrentDirectory = previous;
                }
            }
        }

        /// <summary>Set when 180's manager posts that the interface stopped (its run ended).</summary>
        private class Stopped : QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces.IEventBoardSubscriber
        {
            public readonly ManualResetEventSlim Event = new ManualResetEventSlim();

            public void EventBoard_EventPosted(object sender, EventArgs e)
            {
                if (e is QuaveVik.Zalvero.State.Generic.WeakEvents.Events.HostInterfaceStoppedEventArgs) Event.Set();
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
            Assert.Equal("ALARM", (string)incident["IncidentCodeDescription"]);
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
            // The loop goes on pass after pass (each opens with a ping) on its one connection, message center documents included (180 turns Messaging on).
            int pings = 0, registrations = 0;
            hub.Log += text => { if (text == "call Ping") Interlocked.Increment(ref pings); };
            hub.Registered += id => Interlocked.Increment(ref registrations);
            Assert.True(SpinWait.SpinUntil(() => pings >= 3 || registrations > 0, TimeSpan.FromMinutes(1)));
            Assert.Equal(0, registrations);
        });

        /// <summary>An agency whose FOConfig leaves media upload off: 180's manager builds the connector with the four media types
        /// customer-disabled, as it does each other feature that the agency turns off.</summary>
        [Fact]
        public void MediaUploadOffDisablesTheMediaTypes()
        {
            string previous = Environment.CurrentDirectory;
            using (var sample = new Sample())
            {
                try
                {
                    Environment.CurrentDirectory = sample.Folder;
                    File.WriteAllText("StartupPath.xml", $"<StartupPaths><StartupPath value=\"{sample.Folder}/\"/></StartupPaths>");
                    var settings = new QuaveVik.Zalvero.State.Generic.DataAccess.COMMON.ZalveroSettings(new QuaveVik.Zalvero.State.Generic.WeakEvents.EventBoard(), sample.Folder + "/");
                    Assert.True(settings.SaveSetting("FOConfig", new QuaveVik.Zalvero.Common.Objects.FieldOpsConfigString { ConsoleTheme = "DEFAULT", MediaUploadYN = "N" }.tRecBuffer, "MPS", "1", "<Default>", true, "01"));
                    Assert.True(settings.SaveSetting("FOConnect", new QuaveVik.Zalvero.Common.Objects.FieldOpsConnConfigString { URL = "ws://127.0.0.1:9/connector", CertName = "agency.pfx", CertPassword = "test" }.tRecBuffer, "MPS", "1", "", true, "01"));
                    var manager = (MelvatoConnectionManager)FormatterServices.GetUninitializedObject(typeof(MelvatoConnectionManager));
                    var eventBoard = new QuaveVik.Zalvero.State.Generic.WeakEvents.EventBoard();
                    foreach (var (name, value) in new (string, object)[] { ("_eventBoard", eventBoard), ("_quasaLin", sample.Environment), ("defaultAgencyID", "<Default>"), ("_settingFOConfigID", "FOConfig"),
                        ("_settingFOConnectionID", "FOConnect"), ("_zalveroInterfaceSettingsStruct", new ZalveroInterfaceSettingsStruct { ModuleID = 1, MsgIntWKSServerID = "01" }) })
                        typeof(MelvatoConnectionManager).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(manager, value);
                    var stopped = new Stopped();
                    eventBoard.AddSubscriber(stopped);
                    manager.StartMelvatoInterface();
                    try
                    {
                        // The builder that the pass made, with the configuration that it was given.
                        object builder = null;
                        Assert.True(SpinWait.SpinUntil(() => (builder = typeof(MelvatoConnectionManager).GetField("_interfaceBuilder", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(manager)) != null
                            || stopped.Event.IsSet, TimeSpan.FromMinutes(1)));
                        Assert.NotNull(builder);
                        var configuration = (InterfaceConfiguration)builder.GetType().GetField("_configuration", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(builder);
                        foreach (var feature in new[] { InterfaceFeatureV1.AcceptsPhotoMediaType, InterfaceFeatureV1.AcceptsAudioRecordingMediaType, InterfaceFeatureV1.AcceptsNoteMediaType, InterfaceFeatureV1.AcceptsNarrativeMediaType })
                        {
                            Assert.DoesNotContain(feature, configuration.SupportedInterfaceFeatures);
                            Assert.Contains(feature, configuration.CustomerDisabledInterfaceFeatures);
                        }
                    }
                    finally
                    {
                        manager.StopMelvatoInterface();
                        Assert.True(stopped.Event.Wait(TimeSpan.FromMinutes(1)));
                        Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
                    }
                }
                finally
                {
                    Environment.CurrentDirectory = previous;
                }
            }
        }

        /// <summary>Two more Field Ops users, one by its own rights, one as a member of a group with rights: the user scan reads on along
        /// SECURITY key 1 and the group's members along USR2GRP key 1, so both reach the hub.</summary>
        [Fact]
        public Task UserScanPushesEachFieldOpsUserAndGroupMember() => RunOnSample(async (hub, connection) =>
        {
            var quasaLin = new QuaveVik.Zalvero.Common.QuasaLin(Environment.CurrentDirectory + "/");
            using (var officers = new FFCodesDALC(quasaLin.DataFilePath("FFCODES")))
            using (var members = new USR2GRPDALC(quasaLin.DataFilePath("USR2GRP")))
            using (var security = new SecurityDALC(quasaLin.DataFilePath("SECURITY")))
            {
                foreach (var (id, name) in new[] { ("OFC3", "THIRD"), ("OFC4", "FOURTH") })
                {
                    var officer = new FFCodes { ID = id, LogOnID = id, LastName = name, Troop = "SPD", Barracks = "001" };
                    var member = new USR2GRP { GroupID = "FOPS", ID = id, ActiveYN = "Y" };
                    Assert.Equal(BtrStatus.OK, officers.Insert(ref officer));
                    Assert.Equal(BtrStatus.OK, members.Insert(ref member));
                }
                foreach (var id in new[] { "OFC3", "*FOPS" })
                {
                    var rights = new Security { ID = id, SysType = "U", SecString = "1" };
                    Assert.Equal(BtrStatus.OK, security.Insert(ref rights));
                }
            }
            for (var until = DateTime.Now.AddMinutes(1); !(hub.Documents.TryGetValue("User", out var users) && users.ContainsKey("P-OFC3") && users.ContainsKey("P-OFC4")); await Task.Delay(200))
                Assert.True(DateTime.Now < until, "users: " + string.Join(",", hub.Documents.TryGetValue("User", out var pushed) ? pushed.Keys : new string[0]));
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

        /// <summary>The field user sets the unit on the open call Arrived: the bus stamps CURINFO and the unit's POUDISP record of the call. A
        /// status without a unit is refused as such.</summary>
        [Fact]
        public Task FieldUserStatusArrivesTheUnitOnItsCall() => RunOnSample(async (hub, connection) =>
        {
            for (var until = DateTime.Now.AddMinutes(1); !(hub.Documents.TryGetValue("EmergencyResource", out var units) && units.ContainsKey("1A10")); await Task.Delay(200))
                Assert.True(DateTime.Now < until);
            var backplane = new MelvatoBackplane(new LoggerConfiguration().CreateLogger(), hub);
            await backplane.SendMessageToConnectionId(connection, "ExecuteCommand", new RequestTokenV1 { RequestId = Guid.NewGuid() },
                new ExecuteCommandRequestV1 { UserExternalId = "P-OFC1", CommandExternalId = "A:Arrived", TransitionExternalId = "A:Arrived", IncidentExternalId = "2026-000101" });
            var answer = Next(hub, "ExecuteCommandResponse");
            Assert.Equal((int)ExecuteCommandResponseTypeV1.InvalidData, (int)answer[1]["ResponseType"]);
            Assert.Equal("Missing ResponderID-Unable to Process Status Change", (string)answer[1]["FailureMessage"]);

            await backplane.SendMessageToConnectionId(connection, "ExecuteCommand", new RequestTokenV1 { RequestId = Guid.NewGuid() },
                new ExecuteCommandRequestV1 { UserExternalId = "P-OFC1", CommandExternalId = "A:Arrived", TransitionExternalId = "A:Arrived", EmergencyResourceExternalId = "1A10", IncidentExternalId = "2026-000101" });
            answer = Next(hub, "ExecuteCommandResponse");
            Assert.True((int)ExecuteCommandResponseTypeV1.Success == (int)answer[1]["ResponseType"], (string)answer[1]["FailureMessage"]);
            var quasaLin = new QuaveVik.Zalvero.Common.QuasaLin(Environment.CurrentDirectory + "/");
            using (var units = new CurinfoDALC(quasaLin.DataFilePath("CURINFO")))
            using (var onCall = new PoudispDALC(quasaLin.DataFilePath("POUDISP")))
            {
                var unit = new Curinfo();
                Assert.Equal(BtrStatus.OK, units.GetFirst(ref unit, 0));
                Assert.Equal("A", unit.CurrentUnitStatus.Trim());
                var record = new Poudisp();
                Assert.Equal(BtrStatus.OK, onCall.GetFirst(ref record, 0));
                Assert.Equal(unit.SinceorCheckedTime.Trim(), record.Arrived.Trim());
                Assert.Equal("OFC1", record.ArrivedBy.Trim());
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

        /// <summary>An officer without the expunged right may not open an arrest whose offenses (sequences from 1) are all expunged.</summary>
        [Fact]
        public void AnArrestWithOnlyExpungedOffensesIsRefusedWithoutTheRight()
        {
            using (var sample = new Sample())
            {
                sample.AddFile<Offense, OffenseDALC>("OFFENSE", "Casenum+Seq");
                using (var arrests = new ArrestDALC(sample.Environment.DataFilePath("ARREST")))
                using (var offenses = new OffenseDALC(sample.Environment.DataFilePath("OFFENSE")))
                {
                    var arrest = new Arrest { ArrestNum = "2026-AR-000009", ArrestDate = "20261210", ArrestingID = "OFC1" };
                    Assert.Equal(BtrStatus.OK, arrests.Insert(ref arrest));
                    var offense = new Offense { Casenum = "2026-AR-000009", Seq = "1", ExpungedYN = "Y" };
                    Assert.Equal(BtrStatus.OK, offenses.Insert(ref offense));
                }
                using (var access = new QuaveVik.Zalvero.FieldOps.Melvato.Helpers.CaseAccessManagerRMS(sample.Environment, new QuaveVik.Zalvero.State.Generic.WeakEvents.EventBoard()))
                {
                    var (allowed, message, _) = access.CheckCaseNarrAccess(CaseType.Arrest, ZalveroSystem.RMS, new SecRmsString(), "OFC1", "2026-AR-000009", true, false, true, false, false);
                    Assert.False(allowed);
                    Assert.Equal("Not authorized to access expunged cases", message);
                }
            }
        }
    }
}
