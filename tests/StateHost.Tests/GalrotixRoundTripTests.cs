using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Galrotix;
using QuaveVik.Zalvero.MessageSwitch;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.Host.MVP.VIEWS.ZALVERO;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Mvp.Views;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Events;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using Xunit;

namespace StateHost.Tests
{
    /// <summary>080 with the GALROTIX state definition (NYSP setting: the endpoint names of 080's .exe.config): a workstation's
    /// article query goes through the switch stand-in to 080, over WCF to the state's domain web services stand-in (8461),
    /// whose answer comes to 080's ResponseWS (8462) and back to the workstation.</summary>
    public class GalrotixRoundTripTests : IEventBoardSubscriber
    {
        private readonly ManualResetEventSlim _stateConnected = new ManualResetEventSlim();

        [Fact]
        public void WorkstationQueryIsAnsweredByTheStateDomainWebServicesThroughTheSwitch()
        {
            int switchPort = FreePort();
            using (var sample = new Sample())
            using (var switchLog = new StringWriter())
            using (var switchServer = new SwitchServer(switchPort))
            using (var state = new GalrotixServer(8461))
            {
                switchServer.Log = TextWriter.Synchronized(switchLog);
                switchServer.Start();
                state.Log = TextWriter.Null;
                state.Records["SN12345"] = "STOLEN ARTICLE JEWL SN12345";
                state.Start();

                // The request template, where GalrotixOutgoingRequestBuilder looks: under the test runner the base
                // folder lacks the trailing separator that a program's has.
                string template = System.AppDomain.CurrentDomain.BaseDirectory + "STATEDEFINITIONS/GALROTIX/StyleSheets/GALROTIXTemplate.xslt";
                Directory.CreateDirectory(Path.GetDirectoryName(template));
                File.Copy(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "STATEDEFINITIONS/GALROTIX/StyleSheets/GALROTIXTemplate.xslt"), template, true);
                StateRoundTripTests.OwnStateLog(sample);
                var eventBoard = new EventBoard();
                eventBoard.AddSubscriber(this);
                var utils = new Utils(eventBoard, sample.Folder);
                var server = new SettingsMsgSvrDefaultString { tRecBuffer = utils.GetSetting("MsgSvrDef", "MSG", "#AGENCY", "", "01", true) };
                server.ModulePort = switchPort.ToString();
                utils.SaveSetting("MsgSvrDef", server.tRecBuffer, "MSG", "#AGENCY", "", true, "01");
                // The GALROTIX view's settings, as its Save button stores them.
                var nysp = new SettingsGALROTIXString
                {
                    NYPersonDomainWSServiceURL = "PersonDomainWS", NYRegistrationDomainWSServiceURL = "RegistrationDomainWS",
                    NYPropertyDomainWSServiceURL = "PropertyDomainWS", NYMiscellaneousDomainWSServiceURL = "MiscellaneousDomainWS",
                    NYResponseWSServiceURL = "ResponseWS", NetworkCredentialName = "SPDUSER", NetworkCredentialPassword = "SPDPASS",
                    CertificateID = "NY0591000", NextCorrelationId = "1", DelayTime = "5", AutoDriverLookup = "N", AutoImageLookup = "N"
                };
                utils.SaveSetting("NYSP", nysp.tRecBuffer, "", "DEFAULT", "", true, "1");
                sample.AddFile<Mpscodes, MpscodesDALC>("MPSCODES", "Table+KeyCode");
                using (var codes = new MpscodesDALC(sample.Environment.DataFilePath("MPSCODES")))
                {
                    Assert.True(codes.InsertOrUpdate(new Mpscodes { Table = "DO", KeyCode = "NY0591001", DeviceMnemonic = "WK1", Troop = "SPD", AorI = "A" }));
                }

                // As HostView builds them for protocol GALROTIX: switch side first.
                var switchView = new SwitchConnectionView(utils, eventBoard);
                var stateView = new GALROTIXView(utils, eventBoard);
                try
                {
                    Assert.True(switchView.DoStartup());
                    string module = WaitFor(switchLog, @"IN type 101 id \S+ from (\S+)");
                    // The switch connection connects the state definition (its ResponseWS host and domain clients); until it
                    // is connected, 039 answers a query FAIL "State Interface Not Connected".
                    Assert.True(_stateConnected.Wait(30000), "the state definition did not connect");

                    using (var workstation = new TcpClient("127.0.0.1", switchPort) { ReceiveTimeout = 40000 })
                    {
                        var reader = new FrameReader(workstation.GetStream());
                        string header = SwitchMessage.Create("3.0", (int)ZalveroMessageType.StateRequest, "0", "WKS1", module, "").Record;
                        string row = "1|L|101||UNIT1|WKS1|SPD|NY0591001|127.0.0.1|||||" + header.Substring(0, new MsgZALVEROMessageV2String().tFixedRecLen);
                        Send(workstation, SwitchMessage.Create("3.0", (int)ZalveroMessageType.ModuleUserList, "1", "WKS1", module,
                            new MsgModuleUserListString { muTypeUpdate = "A", muItemNum = "1", VarPortion = row }.tRecBuffer));

                        var request = new MSGStateRequestString { srMsgType = "NYSP", srMsgKey = "AINQ", srZALVEROMsgType = "9501", srOfficerID = "101", VarPortion = "AINQ.TYP/JEWL.SER/SN12345" };
                        SwitchMessage query = SwitchMessage.Create("3.0", (int)ZalveroMessageType.StateRequest, "3", "WKS1", module, request.tRecBuffer);
                        query["mhStateORIFrom"] = "NY0591001";
                        query["mhUnitID"] = "UNIT1";
                        Send(workstation, query);

                        var init = Reply(reader);
                        Assert.Equal("INIT", init.srMsgType.Trim());
                        Assert.Equal("1", init.srCorrelationID.Trim());
                        // The state's answer, to the article inquiry that reached PropertyDomainWS.
                        var answer = Reply(reader);
                        Assert.Equal("1", answer.srCorrelationID.Trim());
                        Assert.Equal("NYSP", answer.srMsgType.Trim());
                        Assert.Equal("AINQ", answer.srMsgKey.Trim());
                        Assert.Contains("STOLEN ARTICLE JEWL SN12345", answer.VarPortion);
                    }
                    // What went to the state: the request under the MessageID that its answer came back by, for the device.
                    var asked = state.Received.Single();
                    Assert.Equal("ZAL0001", asked.Descendants().Single(e => e.Name.LocalName == "MessageID").Value);
                    Assert.Equal("NY0591001", asked.Descendants().Single(e => e.Name.LocalName == "UserID").Value);
                }
                finally
                {
                    switchView.DoShutdown();
                    stateView.Dispose();
                }
            }
        }

        [Fact]
        public void PlateAndOutOfStateRequestsCarryThePlateTypeAndTheFifthState()
        {
            // The request template where the builder looks, as in the round trip above.
            string template = System.AppDomain.CurrentDomain.BaseDirectory + "STATEDEFINITIONS/GALROTIX/StyleSheets/GALROTIXTemplate.xslt";
            Directory.CreateDirectory(Path.GetDirectoryName(template));
            File.Copy(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "STATEDEFINITIONS/GALROTIX/StyleSheets/GALROTIXTemplate.xslt"), template, true);
            var builder = new QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.GALROTIX.Helpers.GalrotixOutgoingRequestBuilder(new EventBoard());
            System.Func<System.Xml.XmlDocument, string, string> field = (request, name) =>
                System.Xml.Linq.XDocument.Parse(request.OuterXml).Descendants().Single(e => e.Name.LocalName == name).Value;

            Assert.Equal("PC", field(builder.GetRVEHInState("RVEH.LIC/ABC123.LIT/PC.MOR/Y.MIS/X", "RVEH", "NYSP", "NY0591001", "NY0591000", "1", "http://127.0.0.1:8462/ResponseWS"), "LIT"));
            var plate = builder.GetRVEHOutOfState("RVEH LETS.NJ,PA,NY,CT,MA.LIC/ABC123.LIY/2024.LIT/PC.MIS/X", "RVEH", "NYSP", "NY0591001", "NY0591000", "2", "http://127.0.0.1:8462/ResponseWS");
            Assert.Equal(new[] { "CT", "MA" }, new[] { field(plate, "ST4"), field(plate, "ST5") });
            var person = builder.GetDLICByPersonOutOfStateRequest("DLIC LETS.NJ,PA,NY,CT,MA.NAM/SMITH,JOHN.DOB/01011970.SEX/M.MIS/X", "DLIC", "NYSP", "NY0591001", "NY0591000", "3", "http://127.0.0.1:8462/ResponseWS");
            Assert.Equal(new[] { "CT", "MA" }, new[] { field(person, "ST4"), field(person, "ST5") });
        }

        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is StateConnectedEventArgs) _stateConnected.Set();
        }

        private static int FreePort()
        {
            for (int port = 7941; ; port++)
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
