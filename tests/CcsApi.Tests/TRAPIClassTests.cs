using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using BraraVik.CachStandard.API;
using BraraVik.CachStandard.CcsManager;
using Xunit;

namespace CcsApi.Tests
{
    /// <summary>TRAPIClass as a VB6 screen uses it, against the CCS Manager stand-in on 127.0.0.1.</summary>
    public class TRAPIClassTests : IDisposable
    {
        private readonly CcsServer _server;
        private readonly TRAPIClass _api = new TRAPIClass();
        private readonly BlockingCollection<TRCallEventArgs> _callEvents = new BlockingCollection<TRCallEventArgs>();
        private TRANIALIEventArgs _aniAliEvent;

        public TRAPIClassTests()
        {
            string data = Path.GetTempFileName();
            File.WriteAllLines(data, new[] {
                "ALI|5550001|Carl Test|1 Main St|Testville|IL|60000|40.1|-88.2|TestTel",
                "TYPE|FIRE|Structure Fire|3|Engine:Basic,Ladder:Advanced|Is anyone inside?Yes/No",
                "TYPE|FEU|Incendie d'été|2|Engine:Basic|Quelqu'un à l'intérieur?Oui/Non" });
            _server = new CcsServer(0, data);
            _server.Start();
            _api.TRCallEvent += e => _callEvents.Add(e);
            _api.TRANIALIEvent += e => _aniAliEvent = e;
            _api.TRDispatchEvent += e => { };
            Assert.Equal(10, _api.Connect("127.0.0.1", _server.Port));
        }

        public void Dispose()
        {
            _api.Disconnect();
            _server.Stop();
        }

        private Guid Answer(string number, string incidentTypeCode)
        {
            TRAniAliClass call = new TRAniAliClass(1, 2, DateTime.Now);
            call.ID = "T1";
            call.CallerNumber = number;
            Assert.Equal(10, _api.SetAniAli(call, incidentTypeCode));
            TRCallEventArgs started;
            Assert.True(_callEvents.TryTake(out started, 10000));
            Assert.Equal(TRCallStatusEnum.TR_CALL_STARTED, started.CallStatus);
            return started.CACHCallID;
        }

        [Fact]
        public void GetAniAli_ReturnsTheServersRecordOfTheCall()
        {
            Guid id = Answer("5550001", "");
            TRAniAliClass aniAli = _api.GetAniAli(id);
            Assert.Equal(id, aniAli.CACHCallID);
            Assert.Equal("Carl Test", aniAli.CallerName);
            Assert.Equal("1 Main St", aniAli.IncidentAddress);
        }

        [Fact]
        public void SecondInstanceOnTheSameServer_AlsoGetsTheCallEvents()
        {
            TRAPIClass second = new TRAPIClass();
            BlockingCollection<TRCallEventArgs> secondEvents = new BlockingCollection<TRCallEventArgs>();
            second.TRCallEvent += e => secondEvents.Add(e);
            Assert.Equal(10, second.Connect("127.0.0.1", _server.Port));
            Guid id = Answer("5550001", "");
            TRCallEventArgs started;
            Assert.True(secondEvents.TryTake(out started, 10000));
            Assert.Equal(id, started.CACHCallID);
        }

        [Fact]
        public void GetRelatedAniAli_ListsTheOtherCallsFromTheNumber()
        {
            Guid first = Answer("5550001", "");
            Guid second = Answer("5550001", "");
            TRAniAliClassCollection related = _api.GetRelatedAniAli(second.ToString());
            Assert.Single(related);
            Assert.Equal(first, related[0].CACHCallID);
        }

        [Fact]
        public void GetDispatchRecommendation_ReturnsTheServersRecommendation()
        {
            Guid id = Answer("5550001", "FIRE");
            TRDispatchRecommendationClass recommendation = _api.GetDispatchRecommendation(id);
            Assert.Equal(3, recommendation.DispatchPriority);
            Assert.Equal(2, recommendation.Responders.Count);
            Assert.Equal("Ladder", recommendation.Responders[1].ResponderType);
        }

        [Fact]
        public void IncidentTypeCode_GoesToTheServerAndComesBackWithTheCall()
        {
            Guid id = Answer("5550001", "FIRE");
            _api.GetAniAli(id);
            Assert.Equal("FIRE", _aniAliEvent.IncidentTypeCode);
            TRIncidentTypeClass type = _api.GetDispatchRecommendation(id).IncidentTypes[0];
            Assert.Equal("Structure Fire", type.Name);
            Assert.Equal(3, type.RiskValue);
        }

        // A non-ASCII body makes the frame's check byte 0x80 or more; the frame must still be read.
        [Fact]
        public void GetDispatchRecommendation_ReadsANonAsciiIncidentTypeName()
        {
            Guid id = Answer("5550001", "FEU");
            Assert.Equal("Incendie d'été", _api.GetDispatchRecommendation(id).IncidentTypes[0].Name);
        }

        [Fact]
        public void GetCallScript_ReturnsTheQuestionsOfTheIncidentType()
        {
            Guid id = Answer("5550001", "FIRE");
            TRCallScriptClass script = _api.GetCallScript(id);
            Assert.Equal("Structure Fire", script.ChiefComplaint);
            Assert.Equal("Is anyone inside?", script.ScriptModules[0].Questions[0].Question);
            Assert.Equal(new[] { "Yes", "No" }, script.ScriptModules[0].Questions[0].Answers);
        }

        [Fact]
        public void Connect_ToNoServer_Throws()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Assert.Throws<SocketException>(() => new TRAPIClass().Connect("127.0.0.1", port));
        }
    }
}
