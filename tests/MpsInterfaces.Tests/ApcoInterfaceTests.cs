using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using ApcoCases;
using Quavevik.Zalvero.Mps.Interface.APCO.Enums;
using Quavevik.Zalvero.Mps.Interface.APCO.Helpers;
using Quavevik.Zalvero.Mps.Interface.APCO.Managers;
using Quavevik.Zalvero.Mps.Interface.APCO.Models;
using Quavevik.Zalvero.Mps.Interface.APCO.WeakEvents;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using Xunit;

namespace MpsInterfaces.Tests
{
    // 153 Mps.Interface.APCO, started as `<MPS path> <workstation> <port>`: a call from the CAD workstation socket
    // becomes an APCO case (stubs/ApcoCases), and the case transcript comes back as the
    // call's protocol record (CALLPROT, with the XSLT page).
    public class ApcoInterfaceTests
    {
        static readonly string Program = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Quavevik.Zalvero.Mps.Interface.APCO.exe");

        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        static void WaitFor(Func<bool> condition, string what)
        {
            for (int i = 0; i < 300 && !condition(); i++)
                Thread.Sleep(100);
            Assert.True(condition(), what);
        }

        static void Send(NetworkStream stream, APCOCallDataString call)
        {
            var bytes = new UnicodeEncoding(false, false).GetBytes("\x02ZALVERO" + call.tRecBuffer + "CMI\x03");
            stream.Write(bytes, 0, bytes.Length);
        }

        [Fact]
        public void CallBecomesApcoCaseAndItsTranscriptTheCallProtocol()
        {
            using (var sample = new Sample())
            {
                sample.AddFile<CallProt, CallProtDALC>("CALLPROT", "CallNumber+Service");
                using (var wksSets = new WksSetDALC(sample.Environment.FullDB("WKSSET", true), " ", true, BtrFileMode.AccessNormal, -1, " "))
                {
                    var apcoWks = new WksSetAPCOString { InterfaceIPAddress = "127.0.0.1", HeartBeatInterval = "30", MissedHeartBeats = "3", NumberRetries = "3", RetryInterval = "2" };
                    var wks = new WksSet { AgencyCode = "", WorkstationName = "WS1", System = "MPS", SettingID = "APCOWKS", SeqOrCode = "", VarPortion = apcoWks.tRecBuffer };
                    Assert.Equal(BtrStatus.OK, wksSets.Insert(ref wks));
                }
                int webPort = FreePort();
                using (var settings = new SettingsDALC(sample.Environment.FullDB("SETTINGS", true), " ", true, BtrFileMode.AccessNormal, -1, " "))
                {
                    var apcoWeb = new SettingsAPCOString { PollingInterval = "1", UserName = "apco", Password = "secret", BaseURL = "http://127.0.0.1:" + webPort };
                    var setting = new Settings { AgencyCode = sample.Environment.GetDepartmentAgency().Trim(), UserID = "#AGENCY", System = "MPS", SettingID = "APCOWEB", SeqOrCode = "", VarPortion = apcoWeb.tRecBuffer };
                    Assert.Equal(BtrStatus.OK, settings.Insert(ref setting));
                }

                var workstation = new TcpListener(IPAddress.Loopback, 0);
                workstation.Start();
                int cadPort = ((IPEndPoint)workstation.LocalEndpoint).Port;
                using (var cases = new ApcoCaseService(webPort, "apco", "secret"))
                {
                    var start = new ProcessStartInfo("mono", "\"" + Program + "\" \"" + sample.Folder + "\" WS1 " + cadPort) { UseShellExecute = false };
                    start.EnvironmentVariables["MONO_IOMAP"] = "all";
                    using (Process apco = Process.Start(start))
                    try
                    {
                        var accept = workstation.AcceptTcpClientAsync();
                        Assert.True(accept.Wait(30000), "the interface connects to the workstation");
                        var stream = accept.Result.GetStream();
                        // The workstation's heartbeat is answered in kind.
                        var hb = new UnicodeEncoding(false, false).GetBytes("\x02ZALVEROHBCMI\x03");
                        stream.Write(hb, 0, hb.Length);
                        var answer = new byte[hb.Length];
                        stream.ReadTimeout = 10000;
                        for (int got = 0; got < answer.Length; ) got += stream.Read(answer, got, answer.Length - got);
                        Assert.Equal(hb, answer);
                        // Two frames in one read are two messages, and a frame whose read ends inside a character still
                        // reads whole: each heartbeat is answered.
                        var twoHb = hb.Concat(hb).ToArray();
                        stream.Write(twoHb, 0, twoHb.Length);
                        Thread.Sleep(500);
                        stream.Write(hb, 0, 3);
                        Thread.Sleep(500);
                        stream.Write(hb, 3, hb.Length - 3);
                        var answers = new byte[3 * hb.Length];
                        for (int got = 0; got < answers.Length; ) got += stream.Read(answers, got, answers.Length - got);
                        Assert.Equal(twoHb.Concat(hb).ToArray(), answers);
                        Send(stream, new APCOCallDataString { MsgType = "N", CallNumber = "19-000123", CaseID = "", ServiceType = "EMD", DispatcherID = "DISP7",
                            CallReason = "CP", CallReasonDesc = "CHEST PAIN", CallerFirstName = "ANN", CallerMiddleName = "", CallerLastName = "LEE", CallerNameQualifier = "",
                            CallerPhone = "5551234567", StreetNum = "12", StreetPreDir = "", StreetName = "MAIN", StreetSuffix = "ST", StreetPostDir = "", StreetApt = "",
                            IStreetNum = "", IStreetPreDir = "", IStreetName = "", IStreetSuffix = "", IStreetPostDir = "", IStreetApt = "", Location = "", City = "SPRINGFIELD", State = "IL", ZipCode = "62701" });

                        WaitFor(() => { lock (cases.Cases) return cases.Cases.Count == 1; }, "the case is created");
                        var created = cases.Cases.Values.Single();
                        string Field(string name) { lock (cases.Cases) return (string)created.cadFields.First(f => (string)f["name"] == name)["value"]; }
                        Assert.Equal("19-000123", Field("cadId"));
                        Assert.Equal("CHEST PAIN", Field("chiefComplaint"));

                        // The interface's first fetch of a case's transcript is only its baseline (WebManager): the lines are
                        // added after it.
                        WaitFor(() => { lock (cases.Cases) return created.transcriptFetches > 0; }, "the transcript is fetched");
                        using (var web = new WebClient())
                        {
                            web.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("apco:secret"));
                            web.UploadString(cases.BaseUrl + "/v1/cases/" + created.caseId + "/transcript", "New Card: Chest Pain from All Callers");
                            web.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("apco:secret"));
                            web.UploadString(cases.BaseUrl + "/v1/cases/" + created.caseId + "/transcript", "CAD DISPATCH EMD MEDIC 5");
                        }
                        CallProt protocol = null;
                        WaitFor(() =>
                        {
                            using (var callProts = new CallProtDALC(sample.Environment.FullDB("CALLPROT", true), " ", true, BtrFileMode.AccessNormal, -1, " "))
                            {
                                var key = new CallProt { CallNumber = "19-000123", Service = "1" };
                                if (!callProts.Get(ref key)) return false;
                                protocol = key;
                                return protocol.EMSDispatchedYN == "Y";
                            }
                        }, "the transcript is saved as the call protocol");
                        Assert.Equal(created.caseId, protocol.ProtocolRefID.Trim());
                        Assert.Equal("Chest Pain", protocol.ChiefComplaint.Trim());
                        Assert.Equal("EMD MEDIC 5", protocol.EMSMessage.Trim());
                        Assert.Contains("APCO Case " + created.caseId, protocol.VarPortion);

                        Send(stream, new APCOCallDataString { MsgType = "U", CallNumber = "19-000123", CaseID = created.caseId, ServiceType = "EMD", DispatcherID = "DISP7",
                            CallReason = "CP", CallReasonDesc = "CHEST PAIN", CallerFirstName = "ANN", CallerMiddleName = "", CallerLastName = "LEE", CallerNameQualifier = "",
                            CallerPhone = "5559876543", StreetNum = "12", StreetPreDir = "", StreetName = "MAIN", StreetSuffix = "ST", StreetPostDir = "", StreetApt = "",
                            IStreetNum = "", IStreetPreDir = "", IStreetName = "", IStreetSuffix = "", IStreetPostDir = "", IStreetApt = "", Location = "", City = "SPRINGFIELD", State = "IL", ZipCode = "62701" });
                        WaitFor(() => { lock (cases.Cases) return created.updates == 1; }, "the case is updated");
                        Assert.Equal("555-987-6543", Field("callerPhone"));

                        // A card line without "from" does not stop the transcript from being saved.
                        using (var web = new WebClient())
                        {
                            web.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("apco:secret"));
                            web.UploadString(cases.BaseUrl + "/v1/cases/" + created.caseId + "/transcript", "New Card: Breathing Problems");
                            web.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("apco:secret"));
                            web.UploadString(cases.BaseUrl + "/v1/cases/" + created.caseId + "/transcript", "CAD DISPATCH FIRE ENGINE 2");
                        }
                        WaitFor(() =>
                        {
                            using (var callProts = new CallProtDALC(sample.Environment.FullDB("CALLPROT", true), " ", true, BtrFileMode.AccessNormal, -1, " "))
                            {
                                var key = new CallProt { CallNumber = "19-000123", Service = "1" };
                                return callProts.Get(ref key) && key.FireDispatchedYN == "Y";
                            }
                        }, "the transcript with a card line without 'from' is saved");
                    }
                    finally
                    {
                        if (!apco.HasExited) apco.Kill();
                        workstation.Stop();
                    }
                }
            }
        }

        // A transcript whose call protocol record cannot be written (here another call's record already holds the case
        // id, which this CALLPROT keys uniquely) is not reported as saved.
        [Fact]
        public void ATranscriptThatIsNotWrittenIsNotReportedSaved()
        {
            using (var sample = new Sample())
            {
                sample.AddFile<CallProt, CallProtDALC>("CALLPROT", "CallNumber+Service", "ProtocolRefID");
                using (var callProts = new CallProtDALC(sample.Environment.FullDB("CALLPROT", true), " ", true, BtrFileMode.AccessNormal, -1, " "))
                {
                    var other = new CallProt { CallNumber = "19-000200", Service = "1", ProtocolRefID = "CASE-9" };
                    Assert.Equal(BtrStatus.OK, callProts.Insert(ref other));
                }
                var board = new EventBoard();
                var converter = new TranscriptConverter(board, sample.Environment, false, new XmlManager(board, sample.Environment, false, true, true));
                var transcript = new CaseTranscriptResponse { caseId = "CASE-9" };
                transcript.transcript.Add(new CaseTranscriptField { transcriptMessage = "CAD Information\nCAD Reference Number: 19-000201" });

                Assert.False(converter.ConvertAndSaveTranscript(transcript, ServiceType.EMD));
            }
        }
    }
}
