using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Xml.Linq;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Mail.MailBLClient.Business.Enums;
using QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness;
using QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness.MessageContents;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.Enums;
using QuaveVik.Zalvero.MessageSwitch;
using Xunit;

// 067, the Mail Interface, run as its README starts it, on the message switch stand-in: mobile units send their
// mail requests to it as switch messages; it serves them through 021 against 117's services and answers through
// the switch. One interface serves the tests; each test is its own user with its own mailbox, on its own unit.
public sealed class MailInterface : IDisposable
{
    public readonly MailServer Server = new MailServer();
    readonly SwitchServer _switch;
    readonly string _dir = Path.Combine(Path.GetTempPath(), "imsgmail" + Guid.NewGuid().ToString("N"));
    readonly Process _process;
    readonly int _switchPort;
    readonly Guid _agency = Guid.NewGuid();
    int _users;

    public MailInterface()
    {
        try
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            _switchPort = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            _switch = new SwitchServer(_switchPort) { Log = TextWriter.Null };
            _switch.Start();
            Directory.CreateDirectory(_dir);
            foreach (string file in Directory.GetFiles(Path.Combine(MailServer.Root, "067_QuaveVikZalveroMailIMsgMail", "bin", "Debug", "net48")).Where(f => !f.EndsWith(".log")))
                File.Copy(file, Path.Combine(_dir, Path.GetFileName(file)));
            string config = Path.Combine(_dir, "QuaveVik.Zalvero.Mail.IMsgMail.exe.config");
            File.WriteAllText(config, File.ReadAllText(config).Replace("\"7852\"", "\"" + _switchPort + "\"").Replace("Host=127.0.0.1;", "Host=127.0.0.1:" + Server.Port + ";"));
            // 067 logs a unit's officer on in his agency (FFCodes' troop) where the department file (DEPART.ZUR) says
            // the police database is central; the services' installation holds the system in agency AG1
            char[] depart = new string(' ', 999).ToCharArray();
            depart[307] = 'Y';
            File.WriteAllText(Path.Combine(_dir, "DEPART.ZUR"), new string(depart));
            string[] disk = File.ReadAllLines(Path.Combine(MailServer.Root, "sample", "DISK.DAT"));
            disk[9] = _dir + "/";
            disk[14] = Server.CmnData;
            File.WriteAllLines(Path.Combine(_dir, "DISK.DAT"), disk);
            ProcessStartInfo start = new ProcessStartInfo("mono", "QuaveVik.Zalvero.Mail.IMsgMail.exe " + _dir + "/") { WorkingDirectory = _dir, UseShellExecute = false };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            _process = Process.Start(start);
            // until the interface has announced itself to the switch, the switch refuses what is sent to it
            using (Unit probe = NewUnit())
                for (int i = 0; i < 60 && probe.Ask(ZalveroMessageType.GetMailboxDefinition, "").Type == (int)ZalveroMessageType.ErrorMsg; i++)
                    System.Threading.Thread.Sleep(500);
        }
        catch
        {
            Dispose();
            throw;
        }
    }

    // A mobile unit on the switch, logged in as a new mail user (<logon>@law.ag1.mail) of agency AG1.
    public Unit NewUnit()
    {
        int n = ++_users;
        Server.AddMailUser("USER" + n, "U" + n, "User " + n, "Secret1", _agency);
        Server.Sql("-c \"UPDATE FFCodes SET Troop = 'AG1'\"");
        return new Unit(new Workstation("127.0.0.1", _switchPort, "UNIT" + n), "USER" + n, "U" + n);
    }

    public void Dispose()
    {
        if (_process != null && !_process.HasExited) { _process.Kill(); _process.WaitForExit(); }
        if (_switch != null) _switch.Dispose();
        Server.Dispose();
        if (Directory.Exists(_dir)) Directory.Delete(_dir, true);
    }

    public sealed class Unit : IDisposable
    {
        readonly Workstation _station;
        public readonly string Login, Officer;

        public Unit(Workstation station, string login, string officer)
        {
            _station = station;
            Login = login;
            Officer = officer;
        }

        public string Url { get { return Login.ToLower() + "@law.ag1.mail"; } }

        // The request as the mobile unit frames it (MessageProcessing.ProcessMessage): name^@^value fields split
        // by '|'; the answer is the next message but new-mail notices.
        public SwitchMessage Ask(ZalveroMessageType type, string payload)
        {
            _station.Send((int)type, Environment.MachineName, "MsgID^@^" + Guid.NewGuid() + "|LID^@^" + Login + "|OID^@^" + Officer + "|UTYP^@^P|SYS^@^RMS|MSG^@^" + payload);
            SwitchMessage reply;
            while ((reply = _station.Receive()).Type == (int)ZalveroMessageType.NewMailExists) { }
            return reply;
        }

        public void Dispose()
        {
            _station.Dispose();
        }
    }
}

[Collection("MailHost")]
public class MailInterfaceTests : IClassFixture<MailInterface>
{
    readonly MailInterface _interface;

    public MailInterfaceTests(MailInterface mailInterface)
    {
        _interface = mailInterface;
    }

    // MessageProcessing answers "<MsgID>^@^<content>".
    static T Content<T>(SwitchMessage reply)
    {
        string body = reply.Body.Trim();
        return MobileMailBusiness.DeserializeObject<T>(body.Substring(body.IndexOf("^@^") + 3));
    }

    static MailMessageContent Message(MailInterface.Unit from, string to, string subject)
    {
        return new MailMessageContent
        {
            MessageId = Guid.NewGuid(), SubjectText = subject, Body = subject + ", all units.", SenderUrl = from.Url, SenderDescription = from.Login,
            SentTimeUTC = DateTime.UtcNow, Recipients = new[] { new RecipientContent { Url = to, Description = to, RecipientType = RecipientTypeUIModel.To } }
        };
    }

    // The folder of that type in the unit's mailbox definition.
    static Guid Folder(MailInterface.Unit unit, string type)
    {
        SwitchMessage definition = unit.Ask(ZalveroMessageType.GetMailboxDefinition, "");
        Assert.Equal((int)ZalveroMessageType.MailboxDefinitionReply, definition.Type);
        string body = definition.Body.Trim();
        return new Guid(XDocument.Parse(body.Substring(body.IndexOf("^@^") + 3)).Descendants("Folder").First(f => (string)f.Attribute("Type") == type).Attribute("Id").Value);
    }

    // The folder's messages as RequestMessagesInFolder asks for them.
    static MailMessageContent[] List(MailInterface.Unit unit, Guid folder)
    {
        SwitchMessage list = unit.Ask(ZalveroMessageType.GetMailListItems, MobileMailBusiness.SerializeObject(new RequestMessagesInFolderContent { MailboxFolderId = folder }));
        Assert.Equal((int)ZalveroMessageType.MailListItemsReply, list.Type);
        MessagesInFolderContent content = Content<MessagesInFolderContent>(list);
        Assert.Equal(folder, content.MailboxFolderId);
        return content.Messages;
    }

    // The operation is answered with its success.
    static void Operation(MailInterface.Unit unit, ZalveroMessageType type, string payload, MobileMessageTypes originating)
    {
        SwitchMessage reply = unit.Ask(type, payload);
        Assert.Equal((int)ZalveroMessageType.MailOperationReply, reply.Type);
        Assert.Equal(Environment.MachineName, reply["mhDeviceIDFrom"]);
        MailOperationReplyContent content = Content<MailOperationReplyContent>(reply);
        Assert.Equal(originating, content.OriginatingMessageType);
        Assert.True(content.MailOperationSucceeded, content.MailOperationReply);
    }

    // sent, listed in the inbox of the mailbox definition, and got
    [Fact]
    public void AMobileUnitsMailRequestIsServedAndAnsweredThroughTheSwitch()
    {
        using (MailInterface.Unit unit = _interface.NewUnit())
        {
            Operation(unit, ZalveroMessageType.SendMessage, MobileMailBusiness.SerializeObject(Message(unit, unit.Url, "Road closed")), MobileMessageTypes.SendMessage);
            MailMessageContent listed = Assert.Single(List(unit, Folder(unit, "INBOX")));
            Assert.Equal("Road closed", listed.SubjectText);

            SwitchMessage got = unit.Ask(ZalveroMessageType.GetMailMessage, listed.MailboxMessageId.ToString());
            Assert.Equal((int)ZalveroMessageType.MailListItemsReply, got.Type);
            MailMessageContent message = Assert.Single(Content<MessagesInFolderContent>(got).Messages);
            Assert.Equal("Road closed", message.SubjectText);
            Assert.Equal("Road closed, all units.", message.Body);
            Assert.Equal(unit.Url, Assert.Single(message.Recipients).Url);
        }
    }

    [Fact]
    public void ASavedDraftStaysWithTheSender()
    {
        using (MailInterface.Unit unit = _interface.NewUnit())
        {
            Operation(unit, ZalveroMessageType.SaveMessage, MobileMailBusiness.SerializeObject(Message(unit, "user1@law.ag1.mail", "Night shift")), MobileMessageTypes.Unknown);
            MailMessageContent draft = Assert.Single(List(unit, Folder(unit, "SENT")));
            Assert.Equal("Night shift", draft.SubjectText);
            Assert.Equal(MailboxMessageStatusTypeUIModel.Created, draft.MbMessageStatus);
        }
    }

    [Fact]
    public void AMessageIsMarkedReadMovedToTheTrashAndTheTrashEmptied()
    {
        using (MailInterface.Unit unit = _interface.NewUnit())
        {
            Operation(unit, ZalveroMessageType.SendMessage, MobileMailBusiness.SerializeObject(Message(unit, unit.Url, "Road closed")), MobileMessageTypes.SendMessage);
            Guid inbox = Folder(unit, "INBOX"), trash = Folder(unit, "TRASH");
            Guid id = Assert.Single(List(unit, inbox)).MailboxMessageId.Value;

            Operation(unit, ZalveroMessageType.MarkMailRead, MobileMailBusiness.SerializeObject(new[] { id }), MobileMessageTypes.UpdateMessageSatus);
            Assert.True(Assert.Single(List(unit, inbox)).ShowAsRead);
            // read, as the mobile unit sets it, lets the delivered message go to the trash
            Operation(unit, ZalveroMessageType.UpdateMessageStatus, MobileMailBusiness.SerializeObject(new UpdateMessageStatusContent { Status = MailboxMessageStatusTypeBLClient.Read, MailboxMessageIds = new[] { id } }), MobileMessageTypes.UpdateMessageSatus);

            Operation(unit, ZalveroMessageType.MoveToFolder, MobileMailBusiness.SerializeObject(new MoveToFolderContent { MailboxFolderId = trash, MailboxMessageIds = new[] { id } }), MobileMessageTypes.MoveToFolder);
            Assert.Empty(List(unit, inbox));
            Assert.Equal(id, Assert.Single(List(unit, trash)).MailboxMessageId);

            Operation(unit, ZalveroMessageType.EmptyTrashFolder, trash.ToString(), MobileMessageTypes.EmptyTrash);
            Assert.Empty(List(unit, trash));
        }
    }
}

// 067's Module Settings dialog saves the module's MSGISET record under the server and module id, and its load (and
// 067's start) reads it back with the same keys; a module with no record of its own gets the defaults.
public class MailInterfaceSettingsTests
{
    [Fact]
    public void ModuleSettingsSavedForAModuleAreReadBackForItAlone()
    {
        using (Sample sample = new Sample())
        {
            Assembly imsgMail = Assembly.LoadFrom(Path.Combine(MailServer.Root, "067_QuaveVikZalveroMailIMsgMail", "bin", "Debug", "net48", "QuaveVik.Zalvero.Mail.IMsgMail.exe"));
            Type settingsType = imsgMail.GetType("QuaveVik.Zalvero.Mail.IMsgMail.Utility.ZalveroSettings", true);
            Type moduleType = imsgMail.GetType("QuaveVik.Zalvero.Mail.IMsgMail.Utility.ZalveroSettingsMALIntModule", true);
            object settings = Activator.CreateInstance(settingsType, sample.Folder + "/");
            Func<string, object> read = module => Activator.CreateInstance(moduleType, (string)settingsType.GetMethod("GetSetting",
                new[] { typeof(string), typeof(string), typeof(string), typeof(string), typeof(string) }).Invoke(settings, new object[] { "vm", "MAL", "MSGISET", "", module }));

            object saved = Activator.CreateInstance(moduleType);
            moduleType.GetField("MaxNumberMailMessagesToSendToMobile").SetValue(saved, 25);
            moduleType.GetField("DefaultMobileGUIPort").SetValue(saved, 7870);
            moduleType.GetField("AllowMobileToChangeMailGUI").SetValue(saved, true);
            Action save = () => settingsType.GetMethod("SaveSetting", new[] { typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(bool), typeof(string) })
                .Invoke(settings, new object[] { "vm", moduleType.GetMethod("getSettingsRecord").Invoke(saved, null), "MAL", "MSGISET", "", true, "2" });
            save();

            object second = read("2"), first = read("1");
            Assert.Equal(new object[] { 25, "127.0.0.1", 7870, true, 5 }, new[] { "MaxNumberMailMessagesToSendToMobile", "DefaultMobileGUIIPAddress", "DefaultMobileGUIPort",
                "AllowMobileToChangeMailGUI", "MailPollingInterval" }.Select(f => moduleType.GetField(f).GetValue(second)));
            Assert.Equal(50, moduleType.GetField("MaxNumberMailMessagesToSendToMobile").GetValue(first));

            // a second Save replaces the record: once it is deleted, the module is back to the defaults
            moduleType.GetField("MaxNumberMailMessagesToSendToMobile").SetValue(saved, 30);
            save();
            Assert.Equal(30, moduleType.GetField("MaxNumberMailMessagesToSendToMobile").GetValue(read("2")));
            settingsType.GetMethod("DeleteSetting", new[] { typeof(string), typeof(string), typeof(string), typeof(string), typeof(string) }).Invoke(settings, new object[] { "vm", "MAL", "MSGISET", "", "2" });
            Assert.Equal(50, moduleType.GetField("MaxNumberMailMessagesToSendToMobile").GetValue(read("2")));
        }
    }
}

// 067's socket to the switch (ASCII, STX/ETX frames, as frmMSGInt opens it): two whole frames that come in one read
// both reach the interface at once, not the second only when more data follows.
public class MailInterfaceSwitchSocketTests
{
    sealed class Frames
    {
        public readonly System.Collections.Concurrent.BlockingCollection<string> Got = new System.Collections.Concurrent.BlockingCollection<string>();

        public void On(object sender, EventArgs e)
        {
            Got.Add(System.Text.Encoding.ASCII.GetString((byte[])e.GetType().GetProperty("ZALVEROClientDataReceived").GetValue(e)));
        }
    }

    [Fact]
    public void TwoFramesInOneReadAreBothDelivered()
    {
        Assembly imsgMail = Assembly.LoadFrom(Path.Combine(MailServer.Root, "067_QuaveVikZalveroMailIMsgMail", "bin", "Debug", "net48", "QuaveVik.Zalvero.Mail.IMsgMail.exe"));
        Type clientType = imsgMail.GetType("QuaveVik.Zalvero.Mail.IMsgMail.ZalveroSocket.AsyncClient", true);
        Type formatType = imsgMail.GetType("QuaveVik.Zalvero.Mail.IMsgMail.ZalveroSocket.DataFormatType", true);
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            object client = Activator.CreateInstance(clientType, Enum.Parse(formatType, "ASCII"), "127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, "\u0002", "\u0003");
            Frames frames = new Frames();
            EventInfo received = clientType.GetEvent("ZALVEROSocketDataReceived");
            received.AddEventHandler(client, Delegate.CreateDelegate(received.EventHandlerType, frames, typeof(Frames).GetMethod("On")));
            clientType.GetMethod("StartClient").Invoke(client, null);
            using (TcpClient switchSide = listener.AcceptTcpClient())
            {
                byte[] both = System.Text.Encoding.ASCII.GetBytes("\u0002ONE\u0003\u0002TWO\u0003");
                switchSide.GetStream().Write(both, 0, both.Length);
                string first, second;
                Assert.True(frames.Got.TryTake(out first, 10000));
                Assert.Equal("\u0002ONE\u0003", first);
                Assert.True(frames.Got.TryTake(out second, 10000), "the second frame was not delivered");
                Assert.Equal("\u0002TWO\u0003", second);
                clientType.GetMethod("StopClient").Invoke(client, null);
            }
        }
        finally
        {
            listener.Stop();
        }
    }
}
