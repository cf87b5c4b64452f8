using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.MessageSwitch;
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MVP.VIEWS.ZALVERO;
using QuaveVik.Zalvero.MobileDevice.Messages;
using QuaveVik.Zalvero.MobileDevice.InterfaceHost.MANAGERS.Web.Helpers;
using QuaveVik.Zalvero.MobileDevice.Messages.Chat;
using QuaveVik.Zalvero.MobileDevice.Messages.Person;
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
            Relay(null, Chat);
        }

        /// <summary>A device that connects and leaves is dropped from the device sockets: the answers to a live device's
        /// chats, sent to every device socket, still reach it (a socket left behind fails the send after the first).</summary>
        [Fact]
        public void ChatAnswerReachesTheLiveDeviceAfterAnotherDeviceLeft()
        {
            Relay(null, (chatUser, users, device) =>
            {
                int port = ((System.Net.IPEndPoint)device.Client.RemoteEndPoint).Port;
                using (new TcpClient("127.0.0.1", port))
                {
                }
                using (var live = new TcpClient("127.0.0.1", port) { ReceiveTimeout = 30000 })
                {
                    Chat(chatUser, users, live);
                    Chat(chatUser, users, live);
                }
            });
        }

        /// <summary>A device that closes with an answer unread (its connection is reset) is dropped from the device sockets:
        /// the answers to a live device's chats still reach it (a reset socket left behind fails the send to every device).</summary>
        [Fact]
        public void ChatAnswerReachesTheLiveDeviceAfterAnotherDeviceReset()
        {
            Relay(null, (chatUser, users, device) =>
            {
                int port = ((System.Net.IPEndPoint)device.Client.RemoteEndPoint).Port;
                using (var live = new TcpClient("127.0.0.1", port) { ReceiveTimeout = 30000 })
                {
                    Chat(chatUser, users, live);
                    device.Close();
                    Chat(chatUser, users, live);
                }
            });
        }

        private static void Chat(TcpClient chatUser, FrameReader users, TcpClient device)
        {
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

            // The chat user answers through the switch, which forwards it on 123's data socket (its pipe).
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
            Answer(chatUser, answer);
            var back = (MelmeDorChatMessage)SerializerHelper.DeSerializeXML(ReadDevice(device), typeof(MelmeDorChatMessage));
            Assert.Equal("10-4", back.Body.ChatMessage.Trim());
            Assert.Equal("DISP1", back.Body.ChatMessageSenders[0].IdentificationID.Trim());
        }

        [Fact]
        public void DevicePersonSearchAndDetailGoToTheSwitchAndTheRepliesComeBack()
        {
            const string deviceID = "MOBILE-UNIT-0001";
            Relay(sample =>
            {
                // The officer the device's credential names (LOGON, FFCODES by LogOnID) and the device, active, in MDEVICE.
                sample.AddFile<FFCodes, FFCodesDALC>("FFCODES", "ID", "LastName*", "Troop+Barracks*", "MobileID*", "ModifiedDate+ModifiedTime*", "LogOnID*");
                sample.AddFile<MDevice, MDeviceDALC>("MDEVICE", "LicenseType+SystemCode+SerialNum+DeviceID", "ActiveYN+LicenseType+SystemCode+SerialNum+DeviceID", "DeviceID");
                using (var logons = new LOGONDALC(sample.Environment.DataFilePath("LOGON")))
                using (var officers = new FFCodesDALC(sample.Environment.DataFilePath("FFCODES")))
                using (var devices = new MDeviceDALC(sample.Environment.DataFilePath("MDEVICE")))
                {
                    var logon = new LOGON { LogOnID = "OFC1", Password = "SECRET" };
                    var officer = new FFCodes { ID = "O1", LogOnID = "OFC1" };
                    var device = new MDevice { DeviceID = deviceID, ActiveYN = "Y" };
                    Assert.Equal(BtrStatus.OK, logons.Insert(ref logon));
                    Assert.Equal(BtrStatus.OK, officers.Insert(ref officer));
                    Assert.Equal(BtrStatus.OK, devices.Insert(ref device));
                }
            }, (recordsUser, users, device) =>
            {
                string error;
                string credential = CryptoManager.Encrypt("OFC1      secret", deviceID, out error);
                var search = new SimplePersonListQuery();
                search.Header.Credential = credential;
                search.Header.DeviceID = deviceID;
                search.Body.PersonSurName = "doe";
                search.Body.SearchMales = "T";
                var detail = new SimplePersonDetailQuery();
                detail.Header.Credential = credential;
                detail.Header.DeviceID = deviceID;
                detail.Body.UniqueID = "123456789";
                var replies = new[]
                {
                    Tuple.Create((MobileDeviceMessageBase)search, ZalveroMessageType.RecCheckMatchList, new MSGRecCheckMatchListString { rcSSN = "123456789", rcLastName = "DOE", rcFirstName = "JOHN", rcDOB = "19800101",
                        VarPortion = new MSGRecCheckMatchListString { rcSSN = "987654321", rcLastName = "DOE", rcFirstName = "JANE" }.tRecBuffer }.tRecBuffer),
                    Tuple.Create((MobileDeviceMessageBase)detail, ZalveroMessageType.RecCheckReply, new MSGRecCheckReplyString { rcSSN = "123456789", VarPortion = "DOE, JOHN  DOB 19800101" }.tRecBuffer),
                };
                foreach (var reply in replies)
                {
                    byte[] data = Encoding.ASCII.GetBytes("\u0002" + SerializerHelper.SerializeXML(reply.Item1, reply.Item1.GetType()) + "\u0003");
                    device.GetStream().Write(data, 0, data.Length);

                    // 123 asks a record check for the officer, addressed from the device's socket (mhUnitID).
                    SwitchMessage asked = Next(users);
                    Assert.Equal((int)ZalveroMessageType.RecCheckRequest, asked.Type);
                    var inner = new MsgZALVEROMessageString { tRecBuffer = asked.Body };
                    var request = new MSGRecCheckRequestString { tRecBuffer = inner.VarPortion };
                    Assert.Equal("OFC1", request.rcID.Trim());
                    Assert.Equal(reply.Item1 == search ? "DOE" : "123456789", reply.Item1 == search ? request.rcLastName.Trim() : request.rcSSN.Trim());

                    inner.mhMsgType = ((int)reply.Item2).ToString();
                    inner.VarPortion = reply.Item3;
                    inner.mhMsgBodyLength = inner.VarPortion.TrimEnd().Length.ToString();
                    var answer = new MsgZALVEROMessageString { tRecBuffer = asked.Record };
                    answer.mhMsgType = ((int)reply.Item2).ToString();
                    answer.mhDeviceIDTo = answer.mhDeviceIDFrom;
                    answer.mhDeviceIDFrom = "127.0.0.1";
                    answer.VarPortion = inner.tRecBuffer;
                    answer.mhMsgBodyLength = answer.VarPortion.TrimEnd().Length.ToString();
                    Answer(recordsUser, answer);
                    string xml = ReadDevice(device);
                    if (reply.Item1 == search)
                    {
                        var list = (SimplePersonListReply)SerializerHelper.DeSerializeXML(xml, typeof(SimplePersonListReply));
                        Assert.Equal(new[] { "JOHN 19800101 123456789", "JANE  987654321" }, list.Body.Persons.ConvertAll(p => p.PersonGivenName + " " + p.PersonBirthDate + " " + p.IdentificationID));
                    }
                    else
                    {
                        var person = (SimplePersonDetailReply)SerializerHelper.DeSerializeXML(xml, typeof(SimplePersonDetailReply));
                        Assert.Equal("123456789", person.Body.UniqueID);
                        Assert.StartsWith("DOE, JOHN  DOB 19800101", person.Body.Report);
                    }
                }
            });
        }

        /// <summary>An officer whose password is stored hashed (LogonUUID set): the device's credential with the plain
        /// password is accepted, as for a plain password.</summary>
        [Fact]
        public void DeviceCredentialOfAHashedPasswordIsAccepted()
        {
            const string deviceID = "MOBILE-UNIT-0002";
            using (var sample = new Sample())
            {
                sample.AddFile<FFCodes, FFCodesDALC>("FFCODES", "ID", "LastName*", "Troop+Barracks*", "MobileID*", "ModifiedDate+ModifiedTime*", "LogOnID*");
                string hash = new QuaveVik.Zalvero.Common.StringManipulationUtilities().InString("secret", "UUID2");
                using (var logons = new LOGONDALC(sample.Environment.DataFilePath("LOGON")))
                using (var officers = new FFCodesDALC(sample.Environment.DataFilePath("FFCODES")))
                {
                    var logon = new LOGON { LogOnID = "OFC2", LogonUUID = "UUID2", Password = hash.Substring(0, 25), LogonUID = hash.Substring(25) };
                    var officer = new FFCodes { ID = "O2", LogOnID = "OFC2" };
                    Assert.Equal(BtrStatus.OK, logons.Insert(ref logon));
                    Assert.Equal(BtrStatus.OK, officers.Insert(ref officer));
                }
                var board = new EventBoard();
                Type type = typeof(SwitchConnectionView).Assembly.GetType("QuaveVik.Zalvero.MobileDevice.InterfaceHost.MANAGERS.Web.WebReceiveMsgProcessor");
                object processor = Activator.CreateInstance(type, new Utils(board, sample.Folder), board);
                string error;
                object[] args = { CryptoManager.Encrypt("OFC2      secret", deviceID, out error), deviceID, null };
                Assert.True((bool)type.GetMethod("ValidateCredential", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(processor, args));
                Assert.Equal("OFC2", args[2]);
            }
        }

        /// <summary>A plain stored password is matched character for character: "STRASSE1" is not "STRAßE1".</summary>
        [Fact]
        public void DeviceCredentialWithAnotherSpellingOfThePasswordIsRefused()
        {
            const string deviceID = "MOBILE-UNIT-0003";
            using (var sample = new Sample())
            {
                sample.AddFile<FFCodes, FFCodesDALC>("FFCODES", "ID", "LastName*", "Troop+Barracks*", "MobileID*", "ModifiedDate+ModifiedTime*", "LogOnID*");
                using (var logons = new LOGONDALC(sample.Environment.DataFilePath("LOGON")))
                using (var officers = new FFCodesDALC(sample.Environment.DataFilePath("FFCODES")))
                {
                    var logon = new LOGON { LogOnID = "OFC3", Password = "STRAßE1" };
                    var officer = new FFCodes { ID = "O3", LogOnID = "OFC3" };
                    Assert.Equal(BtrStatus.OK, logons.Insert(ref logon));
                    Assert.Equal(BtrStatus.OK, officers.Insert(ref officer));
                }
                var board = new EventBoard();
                Type type = typeof(SwitchConnectionView).Assembly.GetType("QuaveVik.Zalvero.MobileDevice.InterfaceHost.MANAGERS.Web.WebReceiveMsgProcessor");
                object processor = Activator.CreateInstance(type, new Utils(board, sample.Folder), board);
                string error;
                object[] args = { CryptoManager.Encrypt("OFC3      STRASSE1", deviceID, out error), deviceID, null };
                Assert.False((bool)type.GetMethod("ValidateCredential", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(processor, args));
            }
        }

        /// <summary>A device's chat user list request goes to the switch as a user list request (116) from the device's
        /// socket; the switch user's list (2008, MSG-delimited ID and description) comes back to that device as a RESPONSE.</summary>
        [Fact]
        public void DeviceUserListRequestGoesToTheSwitchAndTheListComesBack()
        {
            Relay(null, (chatUser, users, device) =>
            {
                var request = new MelmeDorChatMessageUserList();
                request.Header.DeviceID = "MELMEDOR";
                request.Header.Credential = "UNIT12";
                request.Body.ChatUserListType = "REQUEST";
                byte[] data = Encoding.ASCII.GetBytes("\u0002" + SerializerHelper.SerializeXML(request, typeof(MelmeDorChatMessageUserList)) + "\u0003");
                device.GetStream().Write(data, 0, data.Length);

                SwitchMessage relayed = Next(users);
                Assert.Equal((int)ZalveroMessageType.UserListRequest, relayed.Type);
                var inner = new MsgZALVEROMessageString { tRecBuffer = relayed.Body };
                Assert.Equal("UNIT12", new MSGUserListRequestString { tRecBuffer = inner.VarPortion }.ulrID.Trim());

                var list = new JalvoLix.DOList();
                list.Columns.QuickColumns(2);
                list.ListItems.Add(string.Empty, "DISP1", "DISPATCH ONE");
                list.ListItems.Add(string.Empty, "UNIT7", "CAR 7");
                inner.mhMsgType = ((int)ZalveroMessageType.ChatXWUserListResponse).ToString();
                inner.VarPortion = new MSGUserListReplyString { urpId = "UNIT12", VarPortion = list.Export(JalvoLix.ENUM_DOLIST_EXPORT_METHOD.enemMSGDelimited) }.tRecBuffer;
                inner.mhMsgBodyLength = inner.VarPortion.TrimEnd().Length.ToString();
                var answer = new MsgZALVEROMessageString { tRecBuffer = relayed.Record };
                answer.mhMsgType = inner.mhMsgType;
                answer.mhDeviceIDTo = answer.mhDeviceIDFrom;
                answer.mhDeviceIDFrom = "127.0.0.1";
                answer.VarPortion = inner.tRecBuffer;
                answer.mhMsgBodyLength = answer.VarPortion.TrimEnd().Length.ToString();
                Answer(chatUser, answer);
                var back = (MelmeDorChatMessageUserList)SerializerHelper.DeSerializeXML(ReadDevice(device), typeof(MelmeDorChatMessageUserList));
                Assert.Equal("RESPONSE", back.Body.ChatUserListType);
                Assert.Equal(new[] { "DISP1 DISPATCH ONE", "UNIT7 CAR 7" }, back.Body.ChatUsers.ConvertAll(u => u.IdentificationID + " " + u.Description));
            });
        }

        /// <summary>The switch user (reached under 123's module address) answers on the switch; its answer reaches
        /// the device through 123's data socket.</summary>
        private static void Relay(Action<Sample> prepare, Action<TcpClient, FrameReader, TcpClient> job)
        {
            int switchPort = FreePort(7911), webPort = FreePort(switchPort + 1);
            using (var sample = new Sample())
            using (var switchLog = new StringWriter())
            using (var switchServer = new SwitchServer(switchPort))
            {
                switchServer.Log = TextWriter.Synchronized(switchLog);
                // 123's data socket reads UTF-16 (its workstation ID is the sample's MSGWKSV2 WorkstationID, $HOST).
                switchServer.Utf16Workstations.Add(System.Net.Dns.GetHostName());
                switchServer.Start();
                if (prepare != null) prepare(sample);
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
                        job(chatUser, users, device);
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

        private static void Answer(TcpClient chatUser, MsgZALVEROMessageString answer)
        {
            byte[] frame = FrameReader.Latin1.GetBytes(SwitchMessage.Stx + SwitchMessage.StartMark + answer.tRecBuffer.TrimEnd() + SwitchMessage.EndMark + SwitchMessage.Etx);
            chatUser.GetStream().Write(frame, 0, frame.Length);
        }

        private static string ReadDevice(TcpClient device)
        {
            var reply = new StringBuilder();
            var buffer = new byte[4096];
            while (reply.ToString().IndexOf('\u0003') < 0)
            {
                reply.Append(Encoding.ASCII.GetString(buffer, 0, device.GetStream().Read(buffer, 0, buffer.Length)));
            }
            return reply.ToString().Trim('\u0002', '\u0003');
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
