using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.MessageSwitch;
using QuaveVik.Zalvero.Messaging.Brokers.Business.WEB.Messages;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPServer;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using Xunit;

/// <summary>013: a web client on the hub listen port (MsgSvrDef: 127.0.0.1 7856) bridged to the switch stand-in.</summary>
public class WebClientTests
{
    /// <summary>Starts the hub's switch and hub connections on a sample and logs the records side on at the switch (known
    /// by the name the bridge sends to, its module address); the test then talks to the hub listen port.</summary>
    private static void WithHub(Action<ZalveroInterfaceSettingsStruct, TcpClient, FrameReader> test)
    {
        using (var s = new Sample())
        using (var log = new StringWriter())
        using (var server = new SwitchServer(7854))
        {
            server.Log = TextWriter.Synchronized(log);
            server.Start();
            var cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = s.Folder;
            var board = new EventBoard();
            var utils = new Utils(board, s.Folder);
            var switchView = new SwitchConnectionView(utils, board);
            var hubView = new OtherServersConnectionView(utils, board);
            try
            {
                Assert.True(switchView.DoStartup());
                Assert.True(hubView.DoStartup());
                var clock = Stopwatch.StartNew();
                while (!log.ToString().Contains("OUT type 122") && clock.Elapsed.TotalSeconds < 30)
                {
                    System.Threading.Thread.Sleep(200);
                }
                var hub = new ZalveroInterfaceSettings(utils, board).GetInterfaceSettings(WorkStationType.Hub2Hub);
                using (var records = new TcpClient("127.0.0.1", 7854) { ReceiveTimeout = 30000 })
                {
                    var reader = new FrameReader(records.GetStream());
                    Send(records, SwitchMessage.Create("2.1", (int)ZalveroMessageType.ClientLogOn, "1", hub.ModuleIPAddress, "", new MSGClientLogOnString { clnPerID1 = hub.ModuleIPAddress }.tRecBuffer));
                    Receive(reader);
                    test(hub, records, reader);
                }
            }
            finally
            {
                hubView.DoShutdown();
                switchView.DoShutdown();
                Environment.CurrentDirectory = cwd;
            }
        }
    }

    [Fact]
    public void PersonListQueryGoesToTheSwitchAndTheReplyComesBack()
    {
        WithHub((hub, records, reader) =>
        {
            using (var client = new TcpClient("127.0.0.1", hub.ServerListenPort))
            {
                var query = new SimplePersonListQuery { Credential = "P1", DeviceID = "D1", MessageType = "SimplePersonListQuery", LastName = "DOE" };
                var data = Encoding.ASCII.GetBytes(hub.MsgStartDelim + query.ToXML() + hub.MsgEndDelim);
                client.GetStream().Write(data, 0, data.Length);

                var asked = Receive(reader);
                Assert.Equal(((int)ZalveroMessageType.AddressedStatusListRequestMsg).ToString(), asked["mhMsgType"]);
                Assert.Equal("DOE", new MSGMNXASRequestString { tRecBuffer = new MsgZALVEROMessageString { tRecBuffer = asked.Body }.VarPortion }.mrLastName.Trim());

                // The answer goes back to the client's port and device that the query carried.
                Send(records, Answer(asked, ZalveroMessageType.AddressedStatusListRequestMsg, new MSGMNXASReplyString { VarPortion = "DOE|JOHN||19800101|123456789|M|1 MAIN ST" }.tRecBuffer));

                var list = ReadReply<SimplePersonListReply>(client, hub);
                Assert.Equal("P1", list.Credential);
                Assert.Equal("D1", list.DeviceID);
                Assert.Equal("JOHN", list.Persons[0].FirstName);
                Assert.Equal("1 MAIN ST", list.Persons[0].Address);

                var detail = new SimplePersonDetailQuery { Credential = "P1", DeviceID = "D1", MessageType = "SimplePersonDetailQuery", UniqueID = "X9" };
                data = Encoding.ASCII.GetBytes(hub.MsgStartDelim + detail.ToXML() + hub.MsgEndDelim);
                client.GetStream().Write(data, 0, data.Length);
                asked = Receive(reader);
                Assert.Equal(((int)ZalveroMessageType.AddressedStatusRequestMsg).ToString(), asked["mhMsgType"]);
                Send(records, Answer(asked, ZalveroMessageType.AddressedStatusRequestMsg, new MSGMNXADReplyString { mrXARefID = "X9", VarPortion = "DOE, JOHN" }.tRecBuffer));
                var report = ReadReply<SimplePersonDetailReply>(client, hub);
                Assert.Equal("P1", report.Credential);
                Assert.Equal("D1", report.DeviceID);
                Assert.Equal("X9", report.UniqueID);
            }
        });
    }

    [Fact]
    public void ClientThatResetsLeavesAndTheNextClientGetsItsReply()
    {
        WithHub((hub, records, reader) =>
        {
            // The first client, ahead of the other on the hub's list, closes with its reply unread: the hub's side is reset.
            var first = new TcpClient("127.0.0.1", hub.ServerListenPort);
            using (var client = new TcpClient("127.0.0.1", hub.ServerListenPort))
            {
                AskAndAnswer(first, hub, reader, records, "ROE");
                Assert.True(first.Client.Poll(30000000, SelectMode.SelectRead));
                first.Client.Close();
                System.Threading.Thread.Sleep(500);

                AskAndAnswer(client, hub, reader, records, "DOE");
                Assert.Equal("DOE", ReadReply<SimplePersonListReply>(client, hub).Persons[0].LastName);
            }
        });
    }

    [Fact]
    public void TwoQueriesEndingInOneReadBothGoToTheSwitch()
    {
        WithHub((hub, records, reader) =>
        {
            using (var client = new TcpClient("127.0.0.1", hub.ServerListenPort))
            {
                Func<string, string> query = lastName => hub.MsgStartDelim + new SimplePersonListQuery { Credential = "P1", DeviceID = "D1", MessageType = "SimplePersonListQuery", LastName = lastName }.ToXML() + hub.MsgEndDelim;
                string first = query("DOE"), second = query("ROE");
                // The hub reads 1024 bytes at most: the first query less its last byte, then that byte and the whole second query.
                Assert.True(second.Length < 1024);
                foreach (var part in new[] { first.Substring(0, first.Length - 1), first.Substring(first.Length - 1) + second })
                {
                    var data = Encoding.ASCII.GetBytes(part);
                    client.GetStream().Write(data, 0, data.Length);
                    System.Threading.Thread.Sleep(500);
                }
                foreach (var lastName in new[] { "DOE", "ROE" })
                {
                    Assert.Equal(lastName, new MSGMNXASRequestString { tRecBuffer = new MsgZALVEROMessageString { tRecBuffer = Receive(reader).Body }.VarPortion }.mrLastName.Trim());
                }
            }
        });
    }

    [Fact]
    public void ClientGetsEveryReplyWhileOtherClientsComeAndGo()
    {
        // The hub listen port's server (171) on its own: one client among 50 idle ones is sent to, as SendToSocket does,
        // while other clients connect and leave on the server's accept and receive threads.
        var free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        var server = new AsyncServer { ListenIPAddress = "127.0.0.1", ListenPort = port, MsgStartDelim = "<", MsgEndDelim = ">" };
        server.ServerStartListening(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        var idle = new List<TcpClient>();
        try
        {
            for (int i = 0; i < 50; i++)
            {
                idle.Add(new TcpClient("127.0.0.1", port));
            }
            using (var client = new TcpClient("127.0.0.1", port) { ReceiveTimeout = 10000 })
            {
                var clock = Stopwatch.StartNew();
                while (server.ConnectedClientsList.Count < 51 && clock.Elapsed.TotalSeconds < 30)
                {
                    System.Threading.Thread.Sleep(50);
                }
                bool stop = false;
                var churn = new List<System.Threading.Thread>();
                for (int i = 0; i < 4; i++)
                {
                    churn.Add(new System.Threading.Thread(() => { while (!stop) { new TcpClient("127.0.0.1", port).Close(); } }));
                    churn[i].Start();
                }
                for (int i = 0; i < 2000; i++)
                {
                    server.SendAsyncToCLient(client.Client.LocalEndPoint.ToString(), new byte[] { (byte)'x' });
                }
                stop = true;
                churn.ForEach(t => t.Join());

                int received = 0;
                var chunk = new byte[4096];
                while (received < 2000 && client.Client.Poll(2000000, SelectMode.SelectRead))
                {
                    received += client.GetStream().Read(chunk, 0, chunk.Length);
                }
                Assert.Equal(2000, received);
            }
        }
        finally
        {
            idle.ForEach(c => c.Close());
            server.ServerClose();
        }
    }

    /// <summary>The client's person list query, and the records side's answer to it on the switch.</summary>
    private static void AskAndAnswer(TcpClient client, ZalveroInterfaceSettingsStruct hub, FrameReader reader, TcpClient records, string lastName)
    {
        var query = new SimplePersonListQuery { Credential = "P1", DeviceID = "D1", MessageType = "SimplePersonListQuery", LastName = lastName };
        var data = Encoding.ASCII.GetBytes(hub.MsgStartDelim + query.ToXML() + hub.MsgEndDelim);
        client.GetStream().Write(data, 0, data.Length);
        Send(records, Answer(Receive(reader), ZalveroMessageType.AddressedStatusListRequestMsg, new MSGMNXASReplyString { VarPortion = lastName + "|JOHN||19800101|123456789|M|1 MAIN ST" }.tRecBuffer));
    }

    private static T ReadReply<T>(TcpClient client, ZalveroInterfaceSettingsStruct hub) where T : new()
    {
        var text = string.Empty;
        var clock = Stopwatch.StartNew();
        while (!text.Contains(hub.MsgEndDelim) && clock.Elapsed.TotalSeconds < 30)
        {
            if (client.Client.Poll(200000, SelectMode.SelectRead))
            {
                var chunk = new byte[65536];
                text += Encoding.ASCII.GetString(chunk, 0, client.GetStream().Read(chunk, 0, chunk.Length));
            }
        }
        var start = text.IndexOf(hub.MsgStartDelim, StringComparison.Ordinal) + hub.MsgStartDelim.Length;
        return MobileDeviceMsg.FromXML<T>(text.Substring(start, text.IndexOf(hub.MsgEndDelim, StringComparison.Ordinal) - start));
    }

    /// <summary>As 075's ProcessReplyHeaders answers: the reply to the inner header, wrapped in the reply to the outer one.</summary>
    private static SwitchMessage Answer(SwitchMessage asked, ZalveroMessageType type, string body)
    {
        string error;
        var answer = asked.Reply(type, "2", SwitchMessage.Parse(asked.Body, out error).Reply(type, "2", body).Record);
        answer["mhAdditionalHeaders"] = "1";
        return answer;
    }

    private static void Send(TcpClient to, SwitchMessage message)
    {
        var data = FrameReader.Latin1.GetBytes(SwitchMessage.Stx + SwitchMessage.StartMark + message.Record.Trim() + SwitchMessage.EndMark + SwitchMessage.Etx);
        to.GetStream().Write(data, 0, data.Length);
    }

    private static SwitchMessage Receive(FrameReader reader)
    {
        var content = reader.Next();
        string error;
        return SwitchMessage.Parse(content.Substring(SwitchMessage.StartMark.Length, content.Length - SwitchMessage.StartMark.Length - SwitchMessage.EndMark.Length), out error);
    }
}
