using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.CollectV2;
using QuaveVik.Zalvero.MessageSwitch;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.Host.MVP.VIEWS.ZALVERO;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Mvp.Views;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Events;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using Xunit;

namespace StateHost.Tests
{
    /// <summary>080 with the COLLECTV2 state definition (COLV2 setting: the service URLs and credential): a workstation's
    /// person query goes through the switch stand-in to 080, to the COLLECT web services stand-in over SOAP, and back.</summary>
    public class CollectV2RoundTripTests : IEventBoardSubscriber
    {
        private readonly ManualResetEventSlim _stateConnected = new ManualResetEventSlim();

        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is StateConnectedEventArgs) _stateConnected.Set();
        }

        [Fact]
        public void WorkstationQueryIsAnsweredByTheCollectWebServicesThroughTheSwitch()
        {
            WithTheInterfaceRunning(0, (state, ask, next) =>
            {
                MSGStateReplyString[] replies = ask("QW", "QW.NAM/SMITH,JOHN.DOB/19700101");
                Assert.Equal("1", replies[0].srCorrelationID.Trim());
                // The state's answer: the person query went to PersonVehicleBoatQueryOperation, whose reply names it.
                var answer = replies[1];
                Assert.Equal("1", answer.srCorrelationID.Trim());
                Assert.Equal("CTWEB", answer.srMsgType.Trim());
                Assert.Equal("DMV", answer.srMsgKey.Trim());
                Assert.Contains("COLLECT NO RECORD PersonGivenName=JOHN PersonLastName=SMITH PersonBirthDate=19700101", answer.VarPortion);

                // A query that the state refuses with a SOAP fault: the fault comes back to the workstation as an error.
                state.Refused.Add("DOE");
                var error = ask("QW", "QW.NAM/DOE,JANE.DOB/19800101")[1];
                Assert.Equal("2", error.srCorrelationID.Trim());
                Assert.Equal("ERR", error.srMsgKey.Trim());
                Assert.Contains("the state refuses to answer for DOE", error.VarPortion);
                Assert.Equal("PersonVehicleBoatQueryRequest", state.Received.First().Name.LocalName);
            });
        }

        [Fact]
        public void NameQueryWithoutMiddleNameSendsNoneAfterAQueryWithOne()
        {
            WithTheInterfaceRunning(0, (state, ask, next) =>
            {
                Assert.Contains("PersonMiddleName=Q", ask("QW", "QW.NAM/SMITH,JOHN Q.DOB/19700101")[1].VarPortion);
                // The next person's search carries only the name parts that its own query gives.
                string answer = ask("QW", "QW.NAM/DOE,JANE.DOB/19800101")[1].VarPortion;
                Assert.Contains("PersonGivenName=JANE PersonLastName=DOE", answer);
                Assert.DoesNotContain("PersonMiddleName", answer);
            });
        }

        [Fact]
        public void CaseFileReplyKeepsTheDocketHitsBesideThePVHitsWithEachRowsOwnFields()
        {
            var reply = new QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy.CaseFileQueryResponseType
            {
                CaseDocketFileHitList = new[]
                {
                    new QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy.MultipleCaseDocketFileHitListType { FileNumber = "D1", CaseTrackingID = "T1" },
                    new QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy.MultipleCaseDocketFileHitListType { FileNumber = "D2" }
                },
                CasePVFileHitList = new[] { new QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy.MultipleCasePVFileHitListType { FileNumber = "P1" } }
            };
            string text = new QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Helpers.CollectIncomingResponseParser(new EventBoard()).GetCaseFileResponseAsTEXT(reply);
            Assert.Contains("D2", text);
            Assert.Contains("P1", text);
            Assert.Single(Regex.Matches(text, "T1"));
        }

        [Fact]
        public void WorkstationNameQueryIsAnsweredByTheCriminalHistoryServiceAtTheUrlOfTheExeConfig()
        {
            // 128 reads this URL from 080's .exe.config (the test host's own config here); the stand-in takes its port.
            var url = new Uri(System.Configuration.ConfigurationManager.AppSettings["CriminalHistoryQueryServiceURL"]);
            WithTheInterfaceRunning(url.Port, (state, ask, next) =>
            {
                // IQ: a name inquiry to the criminal history service (NameQueryOperation) for the states named.
                var sent = ask("IQ", "IQ.CT0000001.NY,PA.NAM/SMITH,JOHN.DOB/19700101")[1];
                Assert.Equal("1", sent.srCorrelationID.Trim());
                Assert.True("NLETS" == sent.srMsgKey.Trim(), sent.VarPortion);
                // The states' answers, fetched from the correlated message service under the inquiry's NLETS correlation ID.
                var answer = next();
                Assert.Equal("1", answer.srCorrelationID.Trim());
                Assert.Equal("NLETS", answer.srMsgType.Trim());
                Assert.Equal("IR", answer.srMsgKey.Trim());
                Assert.Contains("RECEIVED FROM NLETS\nIR.NY0000000\nNLETS NO RECORD", answer.VarPortion);
                Assert.Contains("IR.PA0000000", answer.VarPortion);
                Assert.Contains("SMITH", answer.VarPortion);
                Assert.Equal(new[] { "NameInquiryRequest", "CorrelatedMessageRequest" }, state.Received.Select(r => r.Name.LocalName));
                Assert.Equal("NLETS", state.Received[1].Elements().Single(e => e.Name.LocalName == "InterfaceAgencyName").Value);
            });
        }

        /// <summary>Starts the switch stand-in, the COLLECT stand-in on statePort and 080's switch and COLLECTV2 views (as
        /// HostView builds them for protocol COLLECTV2) on a sample whose COLV2 setting names the stand-in's services, lists
        /// workstation WKS1 as a user of the interface and hands the job a query of WKS1 that returns its INIT and answer, and
        /// the next reply that comes to WKS1.</summary>
        private void WithTheInterfaceRunning(int statePort, Action<CollectV2Server, Func<string, string, MSGStateReplyString[]>, Func<MSGStateReplyString>> job)
        {
            // Mono's System.Web, which the COLLECT SOAP proxies bring in, puts its web configuration system in place of the
            // program's .exe.config for the rest of the process; the program runs one state definition, but a later test in
            // this process (GALROTIX: ResponseWS endpoint, appSettings) needs the .exe.config back.
            var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static;
            object configSystem = typeof(System.Configuration.ConfigurationManager).GetProperty("ConfigurationSystem", flags).GetValue(null);
            int switchPort = FreePort();
            using (var sample = new Sample())
            using (var switchLog = new StringWriter())
            using (var switchServer = new SwitchServer(switchPort))
            using (var state = new CollectV2Server(statePort))
            {
                switchServer.Log = TextWriter.Synchronized(switchLog);
                switchServer.Start();
                state.Start();

                StateRoundTripTests.OwnStateLog(sample);
                var eventBoard = new EventBoard();
                eventBoard.AddSubscriber(this);
                var utils = new Utils(eventBoard, sample.Folder);
                var server = new SettingsMsgSvrDefaultString { tRecBuffer = utils.GetSetting("MsgSvrDef", "MSG", "#AGENCY", "", "01", true) };
                server.ModulePort = switchPort.ToString();
                utils.SaveSetting("MsgSvrDef", server.tRecBuffer, "MSG", "#AGENCY", "", true, "01");
                // The COLLECTV2 view's settings, as its Save button stores them.
                var collect = new SettingsCollV2String
                {
                    PersonVehicleBoatQueryServiceURL = state.Url + "PersonVehicleBoatQueryService",
                    CorrelatedMessageServiceURL = state.Url + "CorrelatedMessageService",
                    CaseFileQueryServiceURL = state.Url + "CaseFileQueryService",
                    NetworkCredentialName = "SPDUSER", NetworkCredentialPassword = "SPDPASS",
                    ServiceHeaderSourceORI = "CT0000001", ServiceHeaderUserID = "101", NextCorrelationId = "1", DelayTime = "5",
                    AutoDriverLookup = "N", AutoImageLookup = "N"
                };
                utils.SaveSetting("COLV2", collect.tRecBuffer, "", "DEFAULT", "", true, "1");
                sample.AddFile<Mpscodes, MpscodesDALC>("MPSCODES", "Table+KeyCode");
                using (var codes = new MpscodesDALC(sample.Environment.DataFilePath("MPSCODES")))
                {
                    Assert.True(codes.InsertOrUpdate(new Mpscodes { Table = "DO", KeyCode = "CT0000001", DeviceMnemonic = "WK1", Troop = "SPD", AorI = "A" }));
                }

                // Switch side first.
                var switchView = new SwitchConnectionView(utils, eventBoard);
                var stateView = new COLLECTV2View(utils, eventBoard);
                try
                {
                    Assert.True(switchView.DoStartup());
                    string module = WaitFor(switchLog, @"IN type 101 id \S+ from (\S+)");
                    // Until the state definition is connected, 039 answers a query FAIL "State Interface Not Connected".
                    Assert.True(_stateConnected.Wait(30000), "the state definition did not connect");

                    using (var workstation = new TcpClient("127.0.0.1", switchPort) { ReceiveTimeout = 40000 })
                    {
                        var reader = new FrameReader(workstation.GetStream());
                        string header = SwitchMessage.Create("3.0", (int)ZalveroMessageType.StateRequest, "0", "WKS1", module, "").Record;
                        string row = "1|L|101||UNIT1|WKS1|SPD|CT0000001|127.0.0.1|||||" + header.Substring(0, new MsgZALVEROMessageV2String().tFixedRecLen);
                        Send(workstation, SwitchMessage.Create("3.0", (int)ZalveroMessageType.ModuleUserList, "1", "WKS1", module,
                            new MsgModuleUserListString { muTypeUpdate = "A", muItemNum = "1", VarPortion = row }.tRecBuffer));
                        int sequence = 3;
                        job(state, (type, text) =>
                        {
                            var request = new MSGStateRequestString { srMsgType = type, srMsgKey = type, srZALVEROMsgType = "9501", srOfficerID = "101", VarPortion = text };
                            SwitchMessage query = SwitchMessage.Create("3.0", (int)ZalveroMessageType.StateRequest, (sequence++).ToString(), "WKS1", module, request.tRecBuffer);
                            query["mhStateORIFrom"] = "CT0000001";
                            query["mhUnitID"] = "UNIT1";
                            Send(workstation, query);
                            var init = Reply(reader);
                            Assert.True("INIT" == init.srMsgType.Trim(), init.VarPortion);
                            return new[] { init, Reply(reader) };
                        }, () => Reply(reader));
                    }
                }
                finally
                {
                    switchView.DoShutdown();
                    stateView.Dispose();
                    typeof(System.Configuration.ConfigurationManager).GetMethod("ChangeConfigurationSystem", flags).Invoke(null, new[] { configSystem });
                }
            }
        }

        private static int FreePort()
        {
            for (int port = 7921; ; port++)
            {
                try
                {
                    var listener = new TcpListener(System.Net.IPAddress.Loopback, port);
                    listener.Start();
                    listener.Stop();
                    return port;
                }
                catch (SocketException)
                {
                }
            }
        }

        private static void Send(TcpClient client, SwitchMessage message)
        {
            byte[] data = FrameReader.Latin1.GetBytes(SwitchMessage.Stx + SwitchMessage.StartMark + message.Record.Trim() + "N" + SwitchMessage.EndMark + SwitchMessage.Etx);
            client.GetStream().Write(data, 0, data.Length);
        }

        private static MSGStateReplyString Reply(FrameReader reader)
        {
            string error;
            string content = reader.Next();
            SwitchMessage message = SwitchMessage.Parse(content.Substring(SwitchMessage.StartMark.Length, content.Length - SwitchMessage.StartMark.Length - SwitchMessage.EndMark.Length), out error);
            Assert.True((int)ZalveroMessageType.StateReply == message.Type, message.ToString());
            return new MSGStateReplyString { tRecBuffer = message.Body };
        }

        private static string WaitFor(StringWriter log, string pattern)
        {
            var clock = Stopwatch.StartNew();
            Match match;
            while (!(match = Regex.Match(log.ToString(), pattern)).Success && clock.Elapsed.TotalSeconds < 30)
            {
                Thread.Sleep(200);
            }
            return match.Groups[1].Value;
        }
    }
}
