using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.MessageSwitch;
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.VIEWS.ZALVERO;
using QuaveVik.Zalvero.MobileDevice.Messages;
using QuaveVik.Zalvero.MobileDevice.Messages.Chat;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using Xunit;

namespace MobileDevice.Tests
{
    /// <summary>123 on the sample's settings (MSGWKSV2, MsgSvrDef moved to the switch stand-in's port): a device's chat message
    /// (036's XML) on the device socket goes through the switch to the chat user, and the user's answer comes back to the device.</summary>
    public class RelayTests
    {
        [Fact]
        public void DeviceChatMessageGoesToTheSwitchAndTheAnswerComesBack()
        {
            int switchPort = FreePort(7911), webPort = FreePort(switchPort + 1);
            using (var sample = new Sample())
            using (var switchLog = new StringWriter())
            using (var switchServer = new SwitchServer(switchPort))
            {
                switchServer.Log = TextWriter.Synchronized(switchLog);
                switchServer.Start();
                var eventBoard = new EventBoard();
                var utils = new Utils(eventBoard, sample.Folder);
                var server = new SettingsMsgSvrDefaultString { tRecBuffer = utils.GetSetting("MsgSvrDef", "MSG", "#AGENCY", "", "01", true) };
                server.ServerPortNumber = switchPort.ToString();
                utils.SaveSetting("MsgSvrDef", server.tRecBuffer, "MSG", "#AGENCY", "", true, "01");

                // The program runs in the installation folder (StartupPath.xml), where the state query log STQRYREQ lies.
                string folder = Environment.CurrentDirectory;
                Environment.CurrentDirectory = sample.Folder;
                var view = new SwitchConnectionView(utils, eventBoard, webPort.ToString());
                Assert.True(view.DoStartup());
                WaitFor(switchLog, "(OUT type 1\\d\\d)");
                try
                {
                    using (var chatUser = new TcpClient("127.0.0.1", switchPort) { ReceiveTimeout = 30000 })
                    using (var device = new TcpClient("127.0.0.1", webPort) { ReceiveTimeout = 30000 })
                    {
                        // The chat user is reached under the module IP address that 123 addresses the switch to.
                        var users = new FrameReader(chatUser.GetStream());
                        Send(chatUser, SwitchMessage.Create("3.0", (int)ZalveroMessageType.ClientLogOn, "1", "127.0.0.1", "", new MSGClientLogOnString { clnPerID1 = "127.0.0.1" }.tRecBuffer));
                        Next(users);

                        var chat = new MelmeDorChatMessage();
                        chat.Header.DeviceID = "MELMEDOR";
                        chat.Body.ChatMessage = "UNIT 12 AT SCENE";
                        chat.Body.ChatMessageSenders.Add(new MelmeDorChatMessageSender { IdentificationID = "UNIT12" });
                        chat.Body.ChatMessageReceivers.Add(new MelmeDorChatMessageReceiver { IdentificationID = "DISP1" });
                        byte[] data = Encoding.ASCII.GetBytes("\u0002" + SerializerHelper.SerializeXML(chat, typeof(MelmeDorChatMessage)) + "\u0003");
                        device.GetStream().Write(data, 0, data.Length);

                        SwitchMessage relayed = Next(users);
                        Assert.Equal((int)ZalveroMessageType.ChatXWData, relayed.Type);
                        var inner = new MsgZALVEROMessageString { tRecBuffer = relayed.Body };
                        var chatData = new MsgChatDataString { tRecBuffer = inner.VarPortion };
                        Assert.Equal("UNIT 12 AT SCENE", chatData.VarPortion.Trim());
                        Assert.Equal("UNIT12", chatData.cdIDFrom.Trim());

                        // The answer comes back on 123's data socket (its pipe, port 8990), as the switch forwards it there:
                        // the chat record inside a header for the switch, UTF-16 as 123 reads that socket (the stand-in
                        // writes its pipe in Latin-1, see README).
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
                        using (var pipe = new TcpClient("127.0.0.1", 8990))
                        {
                            byte[] frame = new UnicodeEncoding(false, false).GetBytes("\u0002" + answer.tRecBuffer.TrimEnd() + "\u0003");
                            pipe.GetStream().Write(frame, 0, frame.Length);
                            var reply = new StringBuilder();
                            var buffer = new byte[4096];
                            while (reply.ToString().IndexOf('\u0003') < 0)
                            {
                                reply.Append(Encoding.ASCII.GetString(buffer, 0, device.GetStream().Read(buffer, 0, buffer.Length)));
                            }
                            var back = (MelmeDorChatMessage)SerializerHelper.DeSerializeXML(reply.ToString().Trim('\u0002', '\u0003'), typeof(MelmeDorChatMessage));
                            Assert.Equal("10-4", back.Body.ChatMessage.Trim());
                            Assert.Equal("DISP1", back.Body.ChatMessageSenders[0].IdentificationID.Trim());
                        }
                    }
                }
                finally
                {
                    view.DoShutdown();
                    Environment.CurrentDirectory = folder;
                }
            }
        }

        private static int FreePort(int from)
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

        private static void Send(TcpClient client, SwitchMessage message)
        {
            byte[] data = FrameReader.Latin1.GetBytes(SwitchMessage.Stx + SwitchMessage.StartMark + message.Record.Trim() + "N" + SwitchMessage.EndMark + SwitchMessage.Etx);
            client.GetStream().Write(data, 0, data.Length);
        }

        private static SwitchMessage Next(FrameReader reader)
        {
            string error;
            string content = reader.Next();
            return SwitchMessage.Parse(content.Substring(SwitchMessage.StartMark.Length, content.Length - SwitchMessage.StartMark.Length - SwitchMessage.EndMark.Length), out error);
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
