using System;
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

        // 183 + 108: the Tellus interface (108's definition) reads its connector setting (TELLUSCON, written by
        // the Tellus connector configuration screen) and builds the Tellus adaptor, which connects to CADfusion.
        [Fact]
        public void TellusInterfaceConnectsToCADfusionWithItsConnectorSetting()
        {
            using (var sample = new Sample())
            {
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
                }
                finally
                {
                    manager.StopTellusInterface();
                }
            }
        }
    }
}
