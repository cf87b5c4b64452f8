using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;
using Zalvero.Business.Message;
using Zalvero.DataModel.Common;
using Zalvero.DataModel.Message;
using Zalvero.DataModel.Message.Enums;
using Xunit;

// 130 sends a page to a contact and to a group's members, read by 166 from the sample's MSG* files, through the
// tunnel that 129 hosts on 8741 (this project's App.config). 132 sends it over SMTP to a listener here and over SMPP
// to stubs/Smpp; each recipient's status comes back through PagingStatusChanged and 166 logs it in MSGPAGES.
public class PagingTests
{
    // Runs what is posted one at a time, in the order posted.
    class InOrderContext : SynchronizationContext
    {
        System.Threading.Tasks.Task last = System.Threading.Tasks.Task.FromResult(0);
        public override void Post(SendOrPostCallback d, object state) { lock (this) last = last.ContinueWith(_ => d(state)); }
    }

    internal static void Add(Sample sample, int smtpPort, int smppPort)
    {
        sample.AddFile<MsgCntct, MsgCntctDALC>("MSGCNTCT", "ContactID");
        sample.AddFile<MsgSvc, MsgSvcDALC>("MSGSVC", "ServiceID");
        sample.AddFile<MsgSvcC, MsgSvcCDALC>("MSGSVCC", "ContactID+SequenceNumber", "ContactID*", "ContactID+ServiceID");
        sample.AddFile<MsgGrpC, MsgGrpCDALC>("MSGGRPC", "GroupID+ContactID", "GroupID*", "ContactID*");
        sample.AddFile<MsgPage, MsgPageDALC>("MSGPAGE", "MessageID");
        sample.AddFile<MsgPageS, MsgPageSDALC>("MSGPAGES", "MessageID*", "ContactID*", "StatusDate+StatusTime*");
        string path(string name) => sample.Environment.DataFilePath(name);
        using (var dalc = new MsgCntctDALC(path("MSGCNTCT")))
            foreach (var id in new[] { "C1", "C2", "C3" })
            {
                var c = new MsgCntct { ContactID = id, DisplayName = "Officer " + id, OfficerID = "O" + id, PorF = "P", SendMode = "S", ActiveYN = "Y" };
                Assert.Equal(BtrStatusOk, dalc.Insert(ref c));
            }
        using (var dalc = new MsgSvcDALC(path("MSGSVC")))
        {
            var mail = new MsgSvc { ServiceID = "MAIL", DisplayName = "Pager mail", Protocol = "SMTP", Address = "127.0.0.1", Port = smtpPort.ToString(), SSLRequiredYN = "N", LongMessagesYN = "Y", MaximumMsgLength = "500", ActiveYN = "Y", AccountFromAddress = "dispatch@zalvero.test", MsgPerSession = "" };
            var sms = new MsgSvc { ServiceID = "SMS", DisplayName = "SMS gateway", Protocol = "SMPP", AccountName = "zalvero", AccountPassword = "secret", Address = "127.0.0.1", Port = smppPort.ToString(), SSLRequiredYN = "N", LongMessagesYN = "N", MaximumMsgLength = "160", ActiveYN = "Y", AccountFromAddress = "dispatch@zalvero.test", MsgPerSession = "" };
            Assert.Equal(BtrStatusOk, dalc.Insert(ref mail));
            Assert.Equal(BtrStatusOk, dalc.Insert(ref sms));
        }
        using (var dalc = new MsgSvcCDALC(path("MSGSVCC")))
            foreach (var link in new[] { "C1 MAIL 5551234@pager.test", "C2 SMS 5559876", "C3 SMS 5550000" })
            {
                string[] f = link.Split(' ');
                var s = new MsgSvcC { ContactID = f[0], SequenceNumber = "1", ServiceID = f[1], UserID = f[2], UserPassword = "", ActiveYN = "Y" };
                Assert.Equal(BtrStatusOk, dalc.Insert(ref s));
            }
        using (var dalc = new MsgGrpCDALC(path("MSGGRPC")))
            foreach (var id in new[] { "C2", "C3" })
            {
                var g = new MsgGrpC { GroupID = "G1", ContactID = id, ActiveYN = "Y" };
                Assert.Equal(BtrStatusOk, dalc.Insert(ref g));
            }
    }

    static readonly QuaveVik.Zalvero.Common.Enumerations.BtrStatus BtrStatusOk = QuaveVik.Zalvero.Common.Enumerations.BtrStatus.Ok;

    // stubs/Smpp for system id "zalvero", password "secret", keeping the messages it takes in kept.
    internal static Process StartSmpp(string kept)
    {
        return Process.Start(new ProcessStartInfo("mono", "Smpp.exe 0 zalvero secret " + kept)
        { WorkingDirectory = Path.Combine(TunnelTests.Root, "stubs", "Smpp", "bin", "Debug", "net48"), UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
    }

    [Fact]
    public void PageToAContactAndAGroupGoesOutOverSmtpAndSmpp()
    {
        string kept = Path.GetTempFileName();
        Process tunnel = TunnelTests.Start("129_ZalveroRemoteMessageClientHost", "Zalvero.RemoteMessage.Client.Host.exe", "Type 'Q'");
        Process smpp = StartSmpp(kept);
        TcpListener smtp = new TcpListener(IPAddress.Loopback, 0);
        smtp.Start();
        try
        {
            int smppPort = int.Parse(smpp.StandardOutput.ReadLine().Split(':').Last());
            List<string> seen = new List<string>();
            Thread t = SmtpPageTests.Listen(smtp, "250 ok", seen);
            using (var sample = new Sample())
            {
                Add(sample, ((IPEndPoint)smtp.LocalEndpoint).Port, smppPort);
                var user = new UserCredential { UserId = "DISPATCH", ServerName = "127.0.0.1", DatabaseName = "ZALVERO" };
                var groupParams = new ContactParameters { GroupID = "G1" };
                groupParams.User = user;
                List<ContactForPages> members;
                using (var lookup = new MessageBusiness(sample.Environment, groupParams))
                    members = lookup.GetGroupContacts(groupParams);

                var page = new Zalvero.DataModel.Message.Message { Text = "Unit 12 respond to 100 Main St", Subject = "Page", CreateTime = DateTime.Now };
                page.User = user;
                foreach (var id in new[] { "C1" }.Concat(members.Select(m => m.ID)))
                    page.Contacts.Add(new MessageContact { ID = id });
                var statuses = new List<MessageStatus>();
                var finished = new ManualResetEvent(false);
                var business = new MessageBusiness(sample.Environment, new ContactParameters { User = user });
                business.PagingStatusChanged += (s, e) =>
                {
                    lock (statuses) statuses.Add(e.PagingMessageStatus);
                    if (e.PagingMessageStatus.Description == "Finished sending message(s).") finished.Set();
                };
                // The worker's progress and completion run in order, as on the UI thread of the program's window (058).
                var context = SynchronizationContext.Current;
                SynchronizationContext.SetSynchronizationContext(new InOrderContext());
                business.SendMessage(page);
                SynchronizationContext.SetSynchronizationContext(context);
                Assert.True(finished.WaitOne(60000));
                t.Join(10000);

                Assert.Equal(new[] { "C2", "C3" }, members.Select(m => m.ID));
                // Statuses can still come in from the sending threads: each look at the list holds its lock.
                Func<Func<MessageStatus, bool>, MessageStatus> one = match => { lock (statuses) return statuses.Single(match); };
                Assert.Equal(MessageStatusType.Accepted, one(s => s.ContactID == "C1").Status);
                Assert.Equal("SMTP", one(s => s.ContactID == "C1").ServiceProtocol);
                foreach (var id in new[] { "C2", "C3" })
                    Assert.Equal(MessageStatusType.Envelopedates, one(s => s.ContactID == id && s.ServiceProtocol == "SMPP").Status);
                Assert.Contains(seen, l => l.StartsWith("RCPT") && l.Contains("5551234@pager.test"));
                Assert.Contains("Subject: Page", seen);
                Assert.Contains("Unit 12 respond to 100 Main St", seen);
                string[] sms = File.ReadAllLines(kept);
                Assert.Equal(2, sms.Length);
                Assert.Contains(sms, l => l.EndsWith("\t5559876\tUnit 12 respond to 100 Main St"));
                Assert.Contains(sms, l => l.EndsWith("\t5550000\tUnit 12 respond to 100 Main St"));

                // 166 logs every status of the send once the worker completes, after the Finished event.
                List<MsgPageS> logged = new List<MsgPageS>();
                for (int i = 0; i < 40 && logged.Count < statuses.Count; i++, Thread.Sleep(250))
                    using (var dalc = new MsgPageSDALC(sample.Environment.DataFilePath("MSGPAGES")))
                        logged = dalc.GetList(new MsgPageS { MessageID = page.ID.ToString() }, 0);
                Assert.Equal(statuses.Count, logged.Count);
                Assert.Contains(logged, l => l.ContactID.Trim() == "C2" && l.ServiceProtocol.Trim() == "SMPP");
                business.Dispose();
            }
        }
        finally
        {
            smtp.Stop();
            smpp.Kill();
            tunnel.Kill();
            File.Delete(kept);
        }
    }

    // Two contacts in mode "C" (one service at a time) share their first service, mail, which refuses both: each goes on
    // to its second service, SMS.
    [Fact]
    public void EachContactWhoseFirstServiceFailsIsPagedOnItsNextService()
    {
        string kept = Path.GetTempFileName();
        Process tunnel = TunnelTests.Start("129_ZalveroRemoteMessageClientHost", "Zalvero.RemoteMessage.Client.Host.exe", "Type 'Q'");
        Process smpp = StartSmpp(kept);
        TcpListener smtp = new TcpListener(IPAddress.Loopback, 0);
        smtp.Start();
        try
        {
            SmtpPageTests.Listen(smtp, "450 mailbox busy", new List<string>());
            using (var sample = new Sample())
            {
                Add(sample, ((IPEndPoint)smtp.LocalEndpoint).Port, int.Parse(smpp.StandardOutput.ReadLine().Split(':').Last()));
                using (var dalc = new MsgCntctDALC(sample.Environment.DataFilePath("MSGCNTCT")))
                    foreach (var id in new[] { "C4", "C5" })
                    {
                        var c = new MsgCntct { ContactID = id, DisplayName = "Officer " + id, OfficerID = "O" + id, PorF = "P", SendMode = "C", ActiveYN = "Y" };
                        Assert.Equal(BtrStatusOk, dalc.Insert(ref c));
                    }
                using (var dalc = new MsgSvcCDALC(sample.Environment.DataFilePath("MSGSVCC")))
                    foreach (var link in new[] { "C4 1 MAIL 4@pager.test", "C4 2 SMS 5554444", "C5 1 MAIL 5@pager.test", "C5 2 SMS 5555555" })
                    {
                        string[] f = link.Split(' ');
                        var s = new MsgSvcC { ContactID = f[0], SequenceNumber = f[1], ServiceID = f[2], UserID = f[3], UserPassword = "", ActiveYN = "Y" };
                        Assert.Equal(BtrStatusOk, dalc.Insert(ref s));
                    }
                var user = new UserCredential { UserId = "DISPATCH", ServerName = "127.0.0.1", DatabaseName = "ZALVERO" };
                var page = new Zalvero.DataModel.Message.Message { Text = "Unit 12 respond", Subject = "Page", CreateTime = DateTime.Now };
                page.User = user;
                page.Contacts.Add(new MessageContact { ID = "C4" });
                page.Contacts.Add(new MessageContact { ID = "C5" });
                int count = 0;
                var finished = new ManualResetEvent(false);
                var business = new MessageBusiness(sample.Environment, new ContactParameters { User = user });
                business.PagingStatusChanged += (s, e) => { Interlocked.Increment(ref count); if (e.PagingMessageStatus.Description == "Finished sending message(s).") finished.Set(); };
                business.SendMessage(page);
                Assert.True(finished.WaitOne(60000));

                string[] sms = File.ReadAllLines(kept);
                Assert.Equal(2, sms.Length);
                Assert.Contains(sms, l => l.EndsWith("\t5554444\tUnit 12 respond"));
                Assert.Contains(sms, l => l.EndsWith("\t5555555\tUnit 12 respond"));
                // 166 logs the statuses after the Finished event: the DAL stays open until it has.
                List<MsgPageS> logged = new List<MsgPageS>();
                for (int i = 0; i < 40 && logged.Count < count; i++, Thread.Sleep(250))
                    using (var dalc = new MsgPageSDALC(sample.Environment.DataFilePath("MSGPAGES")))
                        logged = dalc.GetList(new MsgPageS { MessageID = page.ID.ToString() }, 0);
                business.Dispose();
            }
        }
        finally
        {
            smtp.Stop();
            smpp.Kill();
            tunnel.Kill();
            File.Delete(kept);
        }
    }
}
