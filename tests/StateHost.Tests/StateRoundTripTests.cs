using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Dmpp2020;
using QuaveVik.Zalvero.MessageSwitch;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.Host.MVP.VIEWS.ZALVERO;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.DMPP2020.Mvp.Views;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using Xunit;

namespace StateHost.Tests
{
    /// <summary>080 on the sample's settings (MSGWKSV2 state module, MsgSvrDef, DMP20): a workstation's state query
    /// goes through the switch stand-in to 080, to the DMPP2020 state definition and the DMPP 2020 stand-in, and back.</summary>
    public class StateRoundTripTests
    {
        [Fact]
        public void WorkstationQueryIsAnsweredByTheDmpp2020StateThroughTheSwitch()
        {
            int switchPort = FreePort();
            using (var sample = new Sample())
            using (var switchLog = new StringWriter())
            using (var switchServer = new SwitchServer(switchPort))
            using (var stateLog = new StringWriter())
            using (var state = new Dmpp2020Server(0))
            {
                switchServer.Log = TextWriter.Synchronized(switchLog);
                switchServer.Start();
                state.Log = TextWriter.Synchronized(stateLog);
                state.Records["NAM/SMITH,JOHN"] = "WANTED PERSON SMITH,JOHN";
                state.Start();

                OwnStateLog(sample);
                var eventBoard = new EventBoard();
                var utils = new Utils(eventBoard, sample.Folder);
                // The module port of the sample's message server 01, moved to the switch's port.
                var server = new SettingsMsgSvrDefaultString { tRecBuffer = utils.GetSetting("MsgSvrDef", "MSG", "#AGENCY", "", "01", true) };
                server.ModulePort = switchPort.ToString();
                utils.SaveSetting("MsgSvrDef", server.tRecBuffer, "MSG", "#AGENCY", "", true, "01");
                var stateSettings = new SettingsCPIAString { tRecBuffer = utils.GetSetting("DMP20", "", "DEFAULT", "", "1", true) };
                stateSettings.RemotePort = state.Port.ToString();
                utils.SaveSetting("DMP20", stateSettings.tRecBuffer, "", "DEFAULT", "", true, "1");
                // The workstation's device ORI, as its Workstation Settings put it in the DO table.
                sample.AddFile<Mpscodes, MpscodesDALC>("MPSCODES", "Table+KeyCode");
                using (var codes = new MpscodesDALC(sample.Environment.DataFilePath("MPSCODES")))
                {
                    var code = new Mpscodes { Table = "DO", KeyCode = "PA0000001", DeviceMnemonic = "WK1", Troop = "SPD", AorI = "A" };
                    Assert.True(codes.InsertOrUpdate(code));
                }

                // As HostView builds them for client type PERFORM and protocol DMPP2020: switch side first.
                var switchView = new SwitchConnectionView(utils, eventBoard);
                var stateView = new DMPP2020View(utils, eventBoard);
                try
                {
                    Assert.True(switchView.DoStartup());
                    string module = WaitFor(switchLog, @"IN type 101 id \S+ from (\S+)");

                    using (var workstation = new TcpClient("127.0.0.1", switchPort) { ReceiveTimeout = 40000 })
                    {
                        var reader = new FrameReader(workstation.GetStream());
                        // The switch hands each module its user list; the stand-in does not, so the workstation's
                        // row (routing device WKS1, the header to answer it under) goes to 080 here.
                        string header = SwitchMessage.Create("3.0", (int)ZalveroMessageType.StateRequest, "0", "WKS1", module, "").Record;
                        string row = "1|L|101||UNIT1|WKS1|SPD|PA0000001|127.0.0.1|||||" + header.Substring(0, new MsgZALVEROMessageV2String().tFixedRecLen);
                        Send(workstation, SwitchMessage.Create("3.0", (int)ZalveroMessageType.ModuleUserList, "1", "WKS1", module,
                            new MsgModuleUserListString { muTypeUpdate = "A", muItemNum = "1", VarPortion = row }.tRecBuffer));
                        // The switch connection connects the state definition to the state host.
                        WaitFor(stateLog, "(CONNECT)");

                        // A device ORI that the DO table does not hold is refused before anything goes to the state.
                        var unknown = SwitchMessage.Create("3.0", (int)ZalveroMessageType.StateRequest, "2", "WKS1", module,
                            new MSGStateRequestString { srMsgType = "QW", srMsgKey = "QW", srOfficerID = "101", VarPortion = "QW.NAM/DOE,JANE" }.tRecBuffer);
                        unknown["mhStateORIFrom"] = "PA9999999";
                        Send(workstation, unknown);
                        var refused = Reply(reader);
                        Assert.Equal("FAIL", refused.srMsgType.Trim());
                        Assert.StartsWith("ERROR: PA9999999 is an invalid Device ORI", refused.VarPortion);

                        var request = new MSGStateRequestString { srMsgType = "QW", srMsgKey = "QW", srZALVEROMsgType = "9501", srOfficerID = "101", VarPortion = "QW.NAM/SMITH,JOHN" };
                        SwitchMessage query = SwitchMessage.Create("3.0", (int)ZalveroMessageType.StateRequest, "3", "WKS1", module, request.tRecBuffer);
                        query["mhStateORIFrom"] = "PA0000001";
                        query["mhUnitID"] = "UNIT1";
                        Send(workstation, query);

                        var init = Reply(reader);
                        Assert.Equal("INIT", init.srMsgType.Trim());
                        Assert.Equal("X000000001", init.srCorrelationID.Trim());
                        var answer = Reply(reader);
                        Assert.Equal("X000000001", answer.srCorrelationID.Trim());
                        Assert.Equal("NCIC", answer.srMsgType.Trim());
                        Assert.StartsWith("PA0000001.QW.*X000000001.WANTED PERSON SMITH,JOHN/IMCQUERYHITQW.NAM/SMITH,JOHN", answer.VarPortion.Trim());
                    }
                    // The request stands in the sample's own state query log, where 052 searches it.
                    using (var logged = new StQryReqDALC(utils.QuasaLin.DataFilePath("STQRYREQ")))
                    {
                        Assert.Contains(logged.GetList(null, -1), r => r.CorrelationId.Trim() == "X000000001" && r.OfficerId.Trim() == "101");
                    }
                }
                finally
                {
                    switchView.DoShutdown();
                    stateView.Dispose();
                }
            }
        }

        [Fact]
        public void StoppingBeforeTheFirstRetryLeavesTheSwitchUnconnected()
        {
            int switchPort = FreePort();
            var listener = new TcpListener(System.Net.IPAddress.Loopback, switchPort);
            listener.Start();
            try
            {
                using (var sample = new Sample())
                {
                    OwnStateLog(sample);
                    var utils = new Utils(new EventBoard(), sample.Folder);
                    var server = new SettingsMsgSvrDefaultString { tRecBuffer = utils.GetSetting("MsgSvrDef", "MSG", "#AGENCY", "", "01", true) };
                    server.ModulePort = switchPort.ToString();
                    utils.SaveSetting("MsgSvrDef", server.tRecBuffer, "MSG", "#AGENCY", "", true, "01");
                    var switchView = new SwitchConnectionView(utils, new EventBoard());
                    // Start arms the retry timer (5 s); Stop comes during that wait.
                    Assert.True(switchView.DoStartup());
                    Assert.True(switchView.DoShutdown());
                    Thread.Sleep(7000);
                    Assert.False(listener.Pending(), "connected to the switch after Stop");
                }
            }
            finally
            {
                listener.Stop();
            }
        }

        /// <summary>Points DISK.DAT slot 10, where an RMS installation keeps its state query log (STQRYREQ), at the sample's
        /// folder, where SampleBuilder makes it. Blank, it is the working folder, which every test and earlier run shares.</summary>
        internal static void OwnStateLog(Sample sample)
        {
            string disk = Path.Combine(sample.Folder, "DISK.DAT");
            string[] slots = File.ReadAllLines(disk);
            slots[9] = sample.Folder + "/";
            File.WriteAllLines(disk, slots);
        }

        /// <summary>A free port of four digits, as the message server settings hold ports (7852 stays for other tests).</summary>
        internal static int FreePort()
        {
            for (int port = 7901; ; port++)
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

        internal static void Send(TcpClient client, SwitchMessage message)
        {
            byte[] data = FrameReader.Latin1.GetBytes(SwitchMessage.Stx + SwitchMessage.StartMark + message.Record.Trim() + "N" + SwitchMessage.EndMark + SwitchMessage.Etx);
            client.GetStream().Write(data, 0, data.Length);
        }

        /// <summary>The next state reply (9502) that reaches the workstation.</summary>
        private static MSGStateReplyString Reply(FrameReader reader)
        {
            string error;
            string content = reader.Next();
            SwitchMessage message = SwitchMessage.Parse(content.Substring(SwitchMessage.StartMark.Length, content.Length - SwitchMessage.StartMark.Length - SwitchMessage.EndMark.Length), out error);
            Assert.True((int)ZalveroMessageType.StateReply == message.Type, message.ToString());
            return new MSGStateReplyString { tRecBuffer = message.Body };
        }

        internal static string WaitFor(StringWriter log, string pattern)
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
