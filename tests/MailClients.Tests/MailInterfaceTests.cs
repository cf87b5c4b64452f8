using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness;
using QuaveVik.Zalvero.Mail.MailBLClient.MobileBusiness.MessageContents;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail.Enums;
using QuaveVik.Zalvero.MessageSwitch;
using Xunit;

// 067, the Mail Interface, run as its README starts it, on the message switch stand-in: mobile units send their
// mail requests to it as switch messages; it serves them through 021 against 117's services and answers through
// the switch.
[Collection("MailHost")]
public class MailInterfaceTests
{
    static int FreePort()
    {
        TcpListener free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        return port;
    }

    // The request as the mobile unit frames it (MessageProcessing.ProcessMessage): name^@^value fields split by '|';
    // the answer is the next message but new-mail notices.
    static SwitchMessage Ask(Workstation unit, string login, string officer, ZalveroMessageType type, string payload)
    {
        unit.Send((int)type, Environment.MachineName, "MsgID^@^" + Guid.NewGuid() + "|LID^@^" + login + "|OID^@^" + officer + "|UTYP^@^P|SYS^@^RMS|MSG^@^" + payload);
        SwitchMessage reply;
        while ((reply = unit.Receive()).Type == (int)ZalveroMessageType.NewMailExists) { }
        return reply;
    }

    // MessageProcessing answers "<MsgID>^@^<content>".
    static MailOperationReplyContent Reply(SwitchMessage reply)
    {
        string body = reply.Body.Trim();
        return MobileMailBusiness.DeserializeObject<MailOperationReplyContent>(body.Substring(body.IndexOf("^@^") + 3));
    }

    [Fact]
    public void AMobileUnitsMailRequestIsServedAndAnsweredThroughTheSwitch()
    {
        int switchPort = FreePort();
        using (MailServer server = new MailServer())
        using (SwitchServer switchServer = new SwitchServer(switchPort) { Log = TextWriter.Null })
        {
            server.AddMailUser("JDOE", "J100", "John Doe", "Secret1", Guid.NewGuid());
            switchServer.Start();
            string dir = Path.Combine(Path.GetTempPath(), "imsgmail" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            foreach (string file in Directory.GetFiles(Path.Combine(MailServer.Root, "067_QuaveVikZalveroMailIMsgMail", "bin", "Debug", "net48")).Where(f => !f.EndsWith(".log")))
                File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
            string config = Path.Combine(dir, "QuaveVik.Zalvero.Mail.IMsgMail.exe.config");
            File.WriteAllText(config, File.ReadAllText(config).Replace("\"7852\"", "\"" + switchPort + "\"").Replace("Host=127.0.0.1;", "Host=127.0.0.1:" + server.Port + ";"));
            string[] disk = File.ReadAllLines(Path.Combine(MailServer.Root, "sample", "DISK.DAT"));
            disk[14] = server.CmnData;
            File.WriteAllLines(Path.Combine(dir, "DISK.DAT"), disk);
            Process mailInterface = null;
            try
            {
                ProcessStartInfo start = new ProcessStartInfo("mono", "QuaveVik.Zalvero.Mail.IMsgMail.exe " + dir + "/") { WorkingDirectory = dir, UseShellExecute = false };
                start.EnvironmentVariables["MONO_IOMAP"] = "all";
                mailInterface = Process.Start(start);
                using (Workstation unit = new Workstation("127.0.0.1", switchPort, "UNIT12"))
                {
                    MailMessageContent message = new MailMessageContent
                    {
                        MessageId = Guid.NewGuid(), SubjectText = "Road closed", Body = "Main St is closed at 5th.", SenderUrl = "jdoe@ag1",
                        SenderDescription = "John Doe", SentTimeUTC = DateTime.UtcNow,
                        Recipients = new[] { new RecipientContent { Url = "jdoe@ag1", Description = "John Doe", RecipientType = RecipientTypeUIModel.To } }
                    };
                    // until the interface has announced itself to the switch, the switch refuses what is sent to it
                    SwitchMessage sent = Ask(unit, "JDOE", "J100", ZalveroMessageType.SendMessage, MobileMailBusiness.SerializeObject(message));
                    for (int i = 0; i < 60 && sent.Type == (int)ZalveroMessageType.ErrorMsg; i++)
                    {
                        System.Threading.Thread.Sleep(500);
                        sent = Ask(unit, "JDOE", "J100", ZalveroMessageType.SendMessage, MobileMailBusiness.SerializeObject(message));
                    }
                    Assert.Equal((int)ZalveroMessageType.MailOperationReply, sent.Type);
                    Assert.Equal(Environment.MachineName, sent["mhDeviceIDFrom"]);
                    Assert.Equal(MobileMessageTypes.SendMessage, Reply(sent).OriginatingMessageType);

                    SwitchMessage folders = Ask(unit, "JDOE", "J100", ZalveroMessageType.GetMailboxDefinition, "");
                    Assert.Equal((int)ZalveroMessageType.MailboxDefinitionReply, folders.Type);
                    Assert.Equal(MobileMessageTypes.RequestMailboxDefinition, Reply(folders).OriginatingMessageType);
                }
            }
            finally
            {
                if (mailInterface != null && !mailInterface.HasExited) { mailInterface.Kill(); mailInterface.WaitForExit(); }
                Directory.Delete(dir, true);
            }
        }
    }
}
