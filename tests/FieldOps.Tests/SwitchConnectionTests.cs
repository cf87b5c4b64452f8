using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.Managers.Melvato;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.Managers.ZALVERO;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.ZALVERO;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Presenters.ZALVERO;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Services.ZALVERO;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Views.ZALVERO.Interfaces;
using QuaveVik.Zalvero.MessageSwitch;
using QuaveVik.Zalvero.MobileDevice.Messages;
using QuaveVik.Zalvero.MobileDevice.Messages.Chat;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using Xunit;

namespace FieldOps.Tests
{
    /// <summary>
    /// 180's switch connection from just behind ZalveroSwitchManager.DoStartup's licence check (the retry timer it arms),
    /// on the sample's settings (MsgSvrDef moved to the switch stand-in's port): 180 connects, the switch connects back to
    /// its data socket (fixed port 8990), and only then shows "Connected".
    /// </summary>
    public class SwitchConnectionTests
    {
        /// <summary>What 180's SwitchConnectionView shows, as its presenter sets it.</summary>
        private class StatusView : ISwitchConnectionView
        {
            public string MsgServerIDSelected { get; set; }
            public List<string> MsgServerID { get; set; }
            public string MsgServerIP { get; set; }
            public int MsgServerPort { get; set; }
            public string InterfaceStatus { get; set; }
            public string MessageStatus { get; set; }
            public int MessagesProcessed { get; set; }
            public System.Windows.Forms.ListViewItem MessageToAdd { get; set; }
            public bool IsDirty { get { return false; } }
        }

        [Fact]
        public void ConnectsToTheSwitchWhichConnectsBackToItsDataSocket()
        {
            int switchPort = FreePort();
            using (var sample = new Sample())
            using (var switchLog = new StringWriter())
            using (var switchServer = new SwitchServer(switchPort))
            {
                switchServer.Log = TextWriter.Synchronized(switchLog);
                // 180's data socket reads UTF-16 (its workstation ID is the sample's MSGWKSV2 WorkstationID, $HOST).
                switchServer.Utf16Workstations.Add(System.Net.Dns.GetHostName());
                switchServer.Start();
                var eventBoard = new EventBoard();
                var utils = new Utils(eventBoard, sample.Folder);
                var server = new SettingsMsgSvrDefaultString { tRecBuffer = utils.GetSetting("MsgSvrDef", "MSG", "#AGENCY", "", "01", true) };
                server.ServerPortNumber = switchPort.ToString();
                utils.SaveSetting("MsgSvrDef", server.tRecBuffer, "MSG", "#AGENCY", "", true, "01");

                // The program runs in the installation folder (StartupPath.xml), where the state query log STQRYREQ lies.
                string folder = Environment.CurrentDirectory;
                Environment.CurrentDirectory = sample.Folder;
                var view = new StatusView();
                var manager = new ZalveroSwitchManager(utils, new SwitchConnectionPresenter(view, new SwitchConnectionModel(), new SwitchConnectionService(utils, eventBoard), utils, eventBoard), eventBoard);
                try
                {
                    // What DoStartup does past its licence check: arm the retry timer, which connects on its first tick.
                    typeof(ZalveroSwitchManager).GetMethod("EnableRetryTimer", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(manager, new object[] { true });
                    Assert.True(SpinWait.SpinUntil(() => view.InterfaceStatus == "Connected", 30000), view.InterfaceStatus + " " + view.MsgServerIP + ":" + view.MsgServerPort + " switch " + switchPort + "\n" + switchLog);
                }
                finally
                {
                    manager.DoShutdown();
                    // The program's exit frees its module slot (107's named semaphore); here it is given back for the later tests.
                    object settings = typeof(ZalveroSwitchManager).GetField("_zalveroInterfaceSettings", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(manager);
                    (settings.GetType().GetField("_moduleSemaphoreHandle", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(settings) as IDisposable)?.Dispose();
                    Environment.CurrentDirectory = folder;
                }
            }
        }

        /// <summary>A local client's chat (036's XML, as 076/105 send it) goes through 180's client socket and the switch to
        /// the chat user, and the user's answer comes back through the switch to the client.</summary>
        [Fact]
        public void LocalClientChatGoesToTheSwitchAndTheAnswerComesBack()
        {
            Relay((chatUser, users, client, eventBoard) =>
            {
                SendChat(client, "UNIT12", "UNIT 12 AT SCENE");

                SwitchMessage relayed = Next(users);
                Assert.Equal((int)ZalveroMessageType.ChatXWData, relayed.Type);
                var inner = new MsgZALVEROMessageString { tRecBuffer = relayed.Body };
                var chatData = new MsgChatDataString { tRecBuffer = inner.VarPortion };
                Assert.Equal("UNIT 12 AT SCENE", chatData.VarPortion.Trim());
                Assert.Equal("UNIT12", chatData.cdIDFrom.Trim());

                chatData.cdIDFrom = "DISP1";
                chatData.cdIDTO = "UNIT12";
                chatData.VarPortion = "10-4";
                inner.VarPortion = chatData.tRecBuffer;
                inner.mhMsgBodyLength = inner.VarPortion.Length.ToString();
                var answer = new MsgZALVEROMessageString { tRecBuffer = relayed.Record };
                answer.mhDeviceIDTo = answer.mhDeviceIDFrom;
                answer.mhDeviceIDFrom = "127.0.0.1";
                answer.VarPortion = inner.tRecBuffer;
                answer.mhMsgBodyLength = answer.VarPortion.TrimEnd().Length.ToString();
                Send(chatUser, answer.tRecBuffer);
                var back = (MelmeDorChatMessage)SerializerHelper.DeSerializeXML(ReadClient(client), typeof(MelmeDorChatMessage));
                Assert.Equal("10-4", back.Body.ChatMessage.Trim());
                Assert.Equal("DISP1", back.Body.ChatMessageSenders[0].IdentificationID.Trim());
            });
        }

        /// <summary>A stray end mark ahead of a chat (line noise) does not hold back that chat in 180's client socket.</summary>
        [Fact]
        public void ChatAfterAStrayEndMarkIsRelayed()
        {
            Relay((chatUser, users, client, eventBoard) =>
            {
                client.GetStream().Write(new byte[] { 3 }, 0, 1);
                SendChat(client, "UNIT12", "UNIT 12 AT SCENE");
                var inner = new MsgZALVEROMessageString { tRecBuffer = Next(users).Body };
                Assert.Equal("UNIT 12 AT SCENE", new MsgChatDataString { tRecBuffer = inner.VarPortion }.VarPortion.Trim());
            });
        }

        /// <summary>A switch message that 107's query processor has no case for is answered with a status message through
        /// ZalveroMsgProcessor.SendMessageToServer, addressed back to its sender.</summary>
        [Fact]
        public void UnknownSwitchMessageIsAnsweredWithAStatus()
        {
            Relay((chatUser, users, client, eventBoard) =>
            {
                string workstation = System.Net.Dns.GetHostName();
                Send(chatUser, SwitchMessage.Create("2.1", (int)ZalveroMessageType.StateReply, "7", "127.0.0.1", workstation, "NOTHING TO SEE").Record);
                SwitchMessage status = Next(users);
                Assert.Equal((int)ZalveroMessageType.StatusMsg, status.Type);
                Assert.Equal("127.0.0.1", status["mhDeviceIDTo"].Trim());
                Assert.Contains("Unable to Process State Interface Message: " + (int)ZalveroMessageType.StateReply, new MSGStatusString { tRecBuffer = status.Body }.VarPortion);
            });
        }

        /// <summary>A client that drops its connection with a reset (as a client that is killed does) is let go by 180's client
        /// socket, and the answer for a client that comes after it still reaches that client.</summary>
        [Fact]
        public void AnswerReachesAClientAfterAnotherResetItsConnection()
        {
            Relay((chatUser, users, client, eventBoard) =>
            {
                var gone = new ClientGone();
                eventBoard.AddSubscriber(gone);
                int port = ((System.Net.IPEndPoint)client.Client.RemoteEndPoint).Port;
                using (var dropped = new TcpClient("127.0.0.1", port))
                {
                    // Known to 180 once its chat has reached the switch.
                    SendChat(dropped, "UNIT14", "UNIT 14 CLEAR");
                    Next(users);
                    dropped.LingerState = new System.Net.Sockets.LingerOption(true, 0);
                }
                Assert.True(gone.Event.Wait(30000));
                using (var late = new TcpClient("127.0.0.1", port) { ReceiveTimeout = 30000 })
                {
                    SendChat(late, "UNIT12", "UNIT 12 AT SCENE");
                    SwitchMessage relayed = Next(users);
                    var answer = new MsgZALVEROMessageString { tRecBuffer = relayed.Record };
                    answer.mhDeviceIDTo = answer.mhDeviceIDFrom;
                    answer.mhDeviceIDFrom = "127.0.0.1";
                    Send(chatUser, answer.tRecBuffer);
                    var back = (MelmeDorChatMessage)SerializerHelper.DeSerializeXML(ReadClient(late), typeof(MelmeDorChatMessage));
                    Assert.Equal("UNIT 12 AT SCENE", back.Body.ChatMessage.Trim());
                }
            });
        }

        /// <summary>Both messages that one read of 180's socket server brings (BYTE format, as its data socket reads) are handed on.</summary>
        [Fact]
        public void EachMessageOfOneReadIsHandedOn()
        {
            int port = FreePort();
            var server = new QuaveVik.Zalvero.FieldOps.InterfaceHost.ServerSocket.AsyncServer(QuaveVik.Zalvero.FieldOps.InterfaceHost.ServerSocket.Enums.ServerDataFormatType.BYTE) { ListenIPAddress = "127.0.0.1", ListenPort = port, MsgStartDelim = "<", MsgEndDelim = ">" };
            var received = new List<string>();
            server.ServerDataReceived += (s, e) => { lock (received) received.Add(e.ReceivedMsg); };
            server.ServerStartListening(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                using (var client = new TcpClient("127.0.0.1", port))
                {
                    byte[] bytes = Encoding.Unicode.GetBytes("<A><B>");
                    client.GetStream().Write(bytes, 0, bytes.Length);
                    SpinWait.SpinUntil(() => { lock (received) return received.Count == 2; }, 5000);
                    lock (received) Assert.Equal(new[] { "A", "B" }, received);
                }
            }
            finally
            {
                server.ServerClose();
            }
        }

        /// <summary>Set when 180's client socket has let a client go.</summary>
        private class ClientGone : QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces.IEventBoardSubscriber
        {
            public readonly ManualResetEventSlim Event = new ManualResetEventSlim();

            public void EventBoard_EventPosted(object sender, System.EventArgs e)
            {
                var connection = e as QuaveVik.Zalvero.FieldOps.InterfaceHost.Managers.EventArgs.TcpServerConnectedEventArgs;
                if (connection != null && !connection.IsConnected) Event.Set();
            }
        }

        /// <summary>A chat from a local client (036's XML, as 076/105 send it) to the dispatcher DISP1.</summary>
        private static void SendChat(TcpClient client, string from, string text)
        {
            var chat = new MelmeDorChatMessage();
            chat.Header.DeviceID = "MELMEDOR";
            chat.Body.ChatMessage = text;
            chat.Body.ChatMessageSenders.Add(new MelmeDorChatMessageSender { IdentificationID = from });
            chat.Body.ChatMessageReceivers.Add(new MelmeDorChatMessageReceiver { IdentificationID = "DISP1" });
            byte[] data = Encoding.ASCII.GetBytes("\u0002" + SerializerHelper.SerializeXML(chat, typeof(MelmeDorChatMessage)) + "\u0003");
            client.GetStream().Write(data, 0, data.Length);
        }

        /// <summary>180's switch connection and client socket as SwitchConnectionView builds them, started from just behind
        /// DoStartup's licence check; a chat user logs on to the switch under the module address 180 sends to.</summary>
        private static void Relay(Action<TcpClient, FrameReader, TcpClient, EventBoard> job)
        {
            int switchPort = FreePort(), clientPort = FreePort(switchPort + 1);
            using (var sample = new Sample())
            using (var switchLog = new StringWriter())
            using (var switchServer = new SwitchServer(switchPort))
            {
                switchServer.Log = TextWriter.Synchronized(switchLog);
                switchServer.Utf16Workstations.Add(System.Net.Dns.GetHostName());
                switchServer.Start();
                var eventBoard = new EventBoard();
                var utils = new Utils(eventBoard, sample.Folder);
                var server = new SettingsMsgSvrDefaultString { tRecBuffer = utils.GetSetting("MsgSvrDef", "MSG", "#AGENCY", "", "01", true) };
                server.ServerPortNumber = switchPort.ToString();
                utils.SaveSetting("MsgSvrDef", server.tRecBuffer, "MSG", "#AGENCY", "", true, "01");
                string folder = Environment.CurrentDirectory;
                Environment.CurrentDirectory = sample.Folder;
                var view = new StatusView();
                var manager = new ZalveroSwitchManager(utils, new SwitchConnectionPresenter(view, new SwitchConnectionModel(), new SwitchConnectionService(utils, eventBoard), utils, eventBoard), eventBoard);
                var clients = new MelvatoClientConnectionManager(utils, eventBoard, manager._zalveroInterfaceSettingsStruct);
                try
                {
                    typeof(ZalveroSwitchManager).GetMethod("EnableRetryTimer", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(manager, new object[] { true });
                    clients.DoStartup(clientPort.ToString());
                    Assert.True(SpinWait.SpinUntil(() => view.InterfaceStatus == "Connected", 30000), view.InterfaceStatus + "\n" + switchLog);
                    using (var chatUser = new TcpClient("127.0.0.1", switchPort) { ReceiveTimeout = 30000 })
                    using (var client = new TcpClient("127.0.0.1", clientPort) { ReceiveTimeout = 30000 })
                    {
                        var users = new FrameReader(chatUser.GetStream());
                        Send(chatUser, SwitchMessage.Create("3.0", (int)ZalveroMessageType.ClientLogOn, "1", "127.0.0.1", "", new MSGClientLogOnString { clnPerID1 = "127.0.0.1" }.tRecBuffer).Record.Trim() + "N");
                        Next(users);
                        job(chatUser, users, client, eventBoard);
                    }
                }
                finally
                {
                    clients.DoShutdown();
                    manager.DoShutdown();
                    object settings = typeof(ZalveroSwitchManager).GetField("_zalveroInterfaceSettings", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(manager);
                    (settings.GetType().GetField("_moduleSemaphoreHandle", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(settings) as IDisposable)?.Dispose();
                    Environment.CurrentDirectory = folder;
                }
            }
        }

        private static void Send(TcpClient client, string record)
        {
            byte[] frame = FrameReader.Latin1.GetBytes(SwitchMessage.Stx + SwitchMessage.StartMark + record.TrimEnd() + SwitchMessage.EndMark + SwitchMessage.Etx);
            client.GetStream().Write(frame, 0, frame.Length);
        }

        private static SwitchMessage Next(FrameReader reader)
        {
            string error;
            string content = reader.Next();
            return SwitchMessage.Parse(content.Substring(SwitchMessage.StartMark.Length, content.Length - SwitchMessage.StartMark.Length - SwitchMessage.EndMark.Length), out error);
        }

        private static string ReadClient(TcpClient client)
        {
            var reply = new StringBuilder();
            var buffer = new byte[4096];
            while (reply.ToString().IndexOf('\u0003') < 0)
            {
                reply.Append(Encoding.ASCII.GetString(buffer, 0, client.GetStream().Read(buffer, 0, buffer.Length)));
            }
            return reply.ToString().Trim('\u0002', '\u0003');
        }

        /// <summary>The settings record holds four digits for the switch's port.</summary>
        private static int FreePort(int from = 7921)
        {
            for (int port = from; ; port++)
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
    }
}
