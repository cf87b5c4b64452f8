using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using BELVANIX.Logging.Data;
using CADfusion;
using FusionAdapterTools;
using FusionAdapterTools.AdapterInterfaces;
using FusionAdapterTools.Models;
using FusionAdapterTools.Services;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Mps.Interfaces.Host;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.Tellus.Adaptor.Tellus;
using Xunit;
using Call = FusionAdapterTools.Models.Call;
using Settings = QuaveVik.Zalvero.Common.Objects.Settings;

namespace MpsInterfaces.Tests
{
    // 145 FusionAdapterTools: an adapter built by AdapterFactory (as 183's TellusManager builds the Tellus adaptor)
    // publishes through the services it is handed, and what it publishes reaches the CADfusion service
    // (stubs/CADfusion) and comes back in the service's answer.
    public class FusionAdapterTests : IDisposable
    {
        public class PublishingAdapter : ILogInformation
        {
            public readonly IPublishCallService Calls;
            public PublishingAdapter(IPublishCallService calls) { Calls = calls; }
            public Task LogInformation(Log log) { return Task.FromResult(0); }
        }

        readonly CADfusionService _service;
        readonly int _listenPort;

        public FusionAdapterTests()
        {
            var socket = new TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            var port = ((IPEndPoint)socket.LocalEndpoint).Port;
            socket.Stop();
            _service = new CADfusionService(port);
            socket = new TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            _listenPort = ((IPEndPoint)socket.LocalEndpoint).Port;
            socket.Stop();
        }

        public void Dispose()
        {
            _service.Dispose();
        }

        [Fact]
        public async Task UpdateCallPublishesTheCallToCADfusion()
        {
            var adapter = new AdapterFactory().WithToken("token").WithSecret("secret").WithUri(_service.BaseUrl).Build<PublishingAdapter>();

            var sent = adapter.Calls.UpdateCall(new Call { Id = new Id { CadId = "19-000123" }, CallNumber = "19-000123", Nature = "STRUCTURE FIRE" }, null);
            Assert.Same(sent, await Task.WhenAny(sent, Task.Delay(60000)));

            var response = sent.Result;
            Assert.Null(response.Error);
            Assert.Equal("19-000123", response.Call.CallId.CadId);
            Assert.Equal("STRUCTURE FIRE", (string)_service.Calls["19-000123"]["nature"]["value"]);
            Assert.Contains(_service.Received, m => (string)m["path"] == "system/heartbeat");
        }

        // 121's CADfusionClient posts an interop update to the service's interop route, not to its error route.
        [Fact]
        public async Task AnInteropUpdateIsPostedToTheInteropRoute()
        {
            var client = new BELVANIX.CADfusion.API.CADfusionClient(new BELVANIX.REST.Client("token", "secret", _service.BaseUrl), "Tests", "1");
            await client.SendCADfusionMessage(new BELVANIX.CADfusion.API.Models.InteropMessage { Message = "update" });
            Assert.Contains(_service.Received, m => (string)m["path"] == "cadfusion/interop" && (string)m["message"] == "update");
        }

        // A change of call taker goes out with the new name as the value and the old one as the previous value.
        [Fact]
        public async Task ACallTakerChangeIsPublishedWithTheNewName()
        {
            var adapter = new AdapterFactory().WithToken("token").WithSecret("secret").WithUri(_service.BaseUrl).Build<PublishingAdapter>();
            var update = new CallUpdate("19-000124");
            update.CurrentValues.CallNumber = "19-000124";
            update.CurrentValues.CallTakerName = "SMITH";
            update.PriorValues.CallTakerName = "JONES";

            var sent = adapter.Calls.UpdateCall(update, null);
            Assert.Same(sent, await Task.WhenAny(sent, Task.Delay(60000)));

            var callTaker = _service.Calls["19-000124"]["callTaker"]["name"];
            Assert.Equal("SMITH", (string)callTaker["value"]);
            Assert.Equal("JONES", (string)callTaker["previousValue"]);
        }

        // A call update published through PublishCallAsync comes back with the answer's entry for that call (by CadId),
        // as UpdateCall's does.
        [Fact]
        public async Task PublishCallAsyncReturnsTheCallUpdateOfTheAnswer()
        {
            var adapter = new AdapterFactory().WithToken("token").WithSecret("secret").WithUri(_service.BaseUrl).Build<PublishingAdapter>();
            var update = new CallUpdate("19-000125");
            update.CurrentValues.CallNumber = "19-000125";

            var sent = (Task<CallUpdateResponse>)adapter.Calls.GetType().GetMethod("PublishCallAsync").Invoke(adapter.Calls, new object[] { update, null });
            Assert.Same(sent, await Task.WhenAny(sent, Task.Delay(60000)));

            Assert.NotNull(sent.Result.Call);
            Assert.Equal("19-000125", sent.Result.Call.CallId.CadId);
        }

        // 055's HeartbeatManager: a heartbeat from CADfusion that asks for an answer (a request token) is answered with
        // that token as the response token, not sent back as a new request.
        [Fact]
        public async Task AHeartbeatAskingForAnAnswerIsAnsweredWithItsToken()
        {
            var listen = "http://127.0.0.1:" + _listenPort + "/";
            new AdapterFactory().WithToken("token").WithSecret("secret").WithUri(_service.BaseUrl).WithListenPrefix(listen).Build<PublishingAdapter>();

            await new BELVANIX.REST.Client("token", "secret", listen).SendHeartbeat(new BELVANIX.REST.Models.HeartbeatMessage { RequestToken = "R-77" });
            Func<bool> answered = () => { lock (_service.Received) return _service.Received.Any(m => (string)m["responseToken"] == "R-77" && m["requestToken"] == null); };
            for (int i = 0; i < 100 && !answered(); i++)
                await Task.Delay(100);

            Assert.True(answered());
        }

        // 183 + 108: the Tellus interface (108's definition) reads its connector setting (TELLUSCON, written by
        // the Tellus connector configuration screen) and builds the Tellus adaptor, which connects to CADfusion,
        // polls the CAD files through 023's MDBPoller and pushes the open call and its responder.
        [Fact]
        public void TellusInterfacePushesThePolledCallAndResponderToCADfusion()
        {
            RunTellusInterface((sample, cad) =>
            {
                Assert.Equal("12 MAIN ST", (string)_service.Calls["26-000777"]["address"]["value"]);
                Assert.Equal("BURGLARY", (string)_service.Calls["26-000777"]["nature"]["value"]);
                Assert.Equal("26-000777", (string)_service.Units["12"]["assignedCallNumber"]["value"]);
            });
        }

        // 183: a call opened while the interface runs goes to CADfusion as an update; the id CADfusion gives it
        // comes back in the answer and is written to the CAD data (CADTOINT C/call number), for its later updates.
        [Fact]
        public void TheIdCADfusionGivesANewCallIsWrittenToTheCADData()
        {
            RunTellusInterface((sample, cad) =>
            {
                cad.Insert("DISPATCH", new Dispatch { CallNum = "26-000778", CompleteYN = "N", PoliceYN = "Y", ReasonText = "THEFT", StreetNum = "5", StreetName = "ELM", StreetSuf = "ST" });
                cad.Insert("OPENCALL", new OpenCall { CallNum = "26-000778" });
                // A read that fails leaves other data in the record: the key is set again before each read.
                var reference = new CADTOINT { TypeData = "C", ZalveroRefNumber = "26-000778" };
                for (int i = 0; i < 300 && new CADTOINTDALC(sample.Environment.DataFilePath("CADTOINT"), "", false).GetEqual(ref reference) != BtrStatus.Success; i++)
                {
                    Thread.Sleep(100);
                    reference = new CADTOINT { TypeData = "C", ZalveroRefNumber = "26-000778" };
                }
                Assert.Equal("THEFT", (string)_service.Calls["26-000778"]["nature"]["value"]);
                Assert.Equal((string)_service.Calls["26-000778"]["perspectiveId"], reference.ExternalRefNumber.Trim());
            });
        }

        // 183: a unit that signs on while the interface runs goes to CADfusion; the id CADfusion gives it comes back in
        // the answer and is written to the CAD data (CADTOINT R/unit), as a call's is, for the unit's later updates.
        [Fact]
        public void TheIdCADfusionGivesAUnitIsWrittenToTheCADData()
        {
            RunTellusInterface((sample, cad) =>
            {
                cad.Insert("CURINFO", new Curinfo { CODETYPE = "P", KeyCode = "14", Shift = "1", Unit = "14", CurrentUnitStatus = "AV" });
                var reference = new CADTOINT { TypeData = "R", ZalveroRefNumber = "14" };
                for (int i = 0; i < 300 && new CADTOINTDALC(sample.Environment.DataFilePath("CADTOINT"), "", false).GetEqual(ref reference) != BtrStatus.Success; i++)
                {
                    Thread.Sleep(100);
                    reference = new CADTOINT { TypeData = "R", ZalveroRefNumber = "14" };
                }
                Assert.Equal((string)_service.Units["14"]["belvanixId"], reference.ExternalRefNumber.Trim());
            });
        }

        // Starts the Tellus interface on a sample holding one open call with its unit, its CAD files and its
        // connector setting, waits for the refresh that follows the first poll, then runs the test.
        private void RunTellusInterface(Action<Sample, DataFiles> test)
        {
            using (var sample = new Sample())
            using (DataFiles cad = CadFiles.Create())
            {
                sample.AddFile<CADTOINT, CADTOINTDALC>("CADTOINT", "TypeData+ZalveroRefNumber");
                cad.Insert("DISPATCH", new Dispatch { CallNum = "26-000777", CompleteYN = "N", PoliceYN = "Y", ReasonText = "BURGLARY", StreetNum = "12", StreetName = "MAIN", StreetSuf = "ST" });
                cad.Insert("OPENCALL", new OpenCall { CallNum = "26-000777" });
                cad.Insert("CURINFO", new Curinfo { CODETYPE = "P", KeyCode = "12", Shift = "1", Unit = "12", CurrentUnitStatus = "DP", ONCALLNUM = "26-000777", OnCallSeq = "1" });
                // The cursors open "\\OpenCall.ZUR"...: under MONO_IOMAP=all (as .ci/run runs) the backslash is a slash
                // and the case stays, so the mixed-case names are linked too.
                Process.Start("sh", "-c \"ln -s " + cad.Folder + "* '" + sample.Environment.Disk(1) + "' && cd '" + sample.Environment.Disk(1) + "' && ln -s FIREINFO.ZUR FireInfo.ZUR && ln -s OPENCALL.ZUR OpenCall.ZUR && ln -s DISPATCH.ZUR Dispatch.ZUR && ln -s CURINFO.ZUR CurInfo.ZUR\"").WaitForExit();
                var definition = new TellusInterfaceDefinition();
                using (var settings = new SettingsDALC(sample.Environment.FullDB("SETTINGS", true), " ", true, BtrFileMode.AccessNormal, -1, " "))
                {
                    var connector = new TellusConnConfigString { Token = "token", Secret = "secret", URI = _service.BaseUrl, ListenPrefix = "http://127.0.0.1:" + _listenPort + "/", Heartbeat = "50" };
                    var setting = new Settings { AgencyCode = "", UserID = "5", System = "MPS", SettingID = definition.InterfaceConnectorSettingID, SeqOrCode = "01", VarPortion = connector.tRecBuffer };
                    Assert.Equal(BtrStatus.OK, settings.Insert(ref setting));
                }

                var manager = new TellusManager(sample.Environment, new EventBoard(), definition);
                try
                {
                    Assert.True(manager.StartTellusInterfaceTask(new CancellationTokenSource(), definition.InterfaceConnectorSettingID, "5", "01"));
                    for (int i = 0; i < 300 && !_service.Received.ToArray().Any(m => (string)m["path"] == "system/heartbeat"); i++)
                        Thread.Sleep(100);
                    Assert.Contains(_service.Received.ToArray(), m => (string)m["path"] == "system/heartbeat" && (string)m["status"] == "Online");
                    // the tests put their records in the CAD files once the refresh of what the files held at start has ended
                    for (int i = 0; i < 600 && !_service.Received.ToArray().Any(m => (string)m["path"] == "cadfusion/refreshEnd"); i++)
                        Thread.Sleep(100);
                    Assert.Contains(_service.Received.ToArray(), m => (string)m["path"] == "cadfusion/refreshEnd");
                    test(sample, cad);
                }
                finally
                {
                    manager.StopTellusInterface();
                }
            }
        }
    }
}
