using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Zalvero.RemoteMessage.Client.Service;
using Xunit;

// 132's tunnel sends a page over SMTP to a listener on 127.0.0.1 that speaks RFC 821.
public class SmtpPageTests
{
    // Answers one session; rcptReply is the reply to RCPT. Returns everything the client sent.
    internal static Thread Listen(TcpListener listener, string rcptReply, List<string> seen, string greeting = "220 127.0.0.1 ready")
    {
        Thread t = new Thread(() =>
        {
            using (TcpClient c = listener.AcceptTcpClient())
            using (StreamReader r = new StreamReader(c.GetStream()))
            using (StreamWriter w = new StreamWriter(c.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
            {
                w.WriteLine(greeting);
                bool data = false;
                string line;
                while ((line = r.ReadLine()) != null)
                {
                    lock (seen) seen.Add(line);
                    if (data) { if (line == ".") { data = false; w.WriteLine("250 queued"); } continue; }
                    string cmd = line.Length >= 4 ? line.Substring(0, 4).ToUpper() : line.ToUpper();
                    if (cmd == "RCPT") w.WriteLine(rcptReply);
                    else if (cmd == "DATA") { data = true; w.WriteLine("354 go ahead"); }
                    else if (cmd == "QUIT") { w.WriteLine("221 bye"); break; }
                    else w.WriteLine("250 ok");
                }
            }
        });
        t.IsBackground = true;
        t.Start();
        return t;
    }

    internal static ServiceMessage Page(int port)
    {
        ServiceMessage page = new ServiceMessage();
        page.Address = "127.0.0.1";
        page.Port = port;
        page.ServiceID = "MAIL";
        page.SenderDomain = "zalvero.test";
        page.SenderReturnAddress = "dispatch@zalvero.test";
        page.Subject = "Page";
        page.MessageText = "Unit 12 respond to 100 Main St";
        page.MessageID = Guid.NewGuid();
        ServiceMessageRecipient r = new ServiceMessageRecipient();
        r.ContactID = "C1";
        r.UserID = "5551234@pager.test";
        page.Recipient.Add(r);
        return page;
    }

    static List<SmtpMessageStatus> Send(string rcptReply, List<string> seen, string greeting = "220 127.0.0.1 ready")
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            Thread t = Listen(listener, rcptReply, seen, greeting);
            ServiceMessage page = Page(((IPEndPoint)listener.LocalEndpoint).Port);
            List<SmtpMessageStatus> result = new RemoteMessageTunnelService().SendMessagePageSMTP(page);
            t.Join(10000);
            return result;
        }
        finally
        {
            listener.Stop();
        }
    }

    [Fact]
    public void PageIsDeliveredToTheSmtpServerAndReportedSent()
    {
        List<string> seen = new List<string>();
        List<SmtpMessageStatus> result = Send("250 ok", seen);
        Assert.Single(result);
        Assert.Equal(SmtpMessageStatusType.MessageSent, result[0].Status);
        Assert.Equal("C1", result[0].ContactID);
        Assert.Contains(seen, l => l.StartsWith("RCPT") && l.Contains("5551234@pager.test"));
        Assert.Contains(seen, l => l.Contains("Unit 12 respond to 100 Main St"));
    }

    // A greeting of several lines ("220-" lines, then "220 ") is one reply: HELO gets its own.
    [Fact]
    public void MultiLineGreetingIsReadAsOneReply()
    {
        List<SmtpMessageStatus> result = Send("250 ok", new List<string>(), "220-127.0.0.1 welcome\r\n220 ready");
        Assert.Equal(SmtpMessageStatusType.MessageSent, Assert.Single(result).Status);
    }

    [Fact]
    public void RejectedMailboxIsReportedPerRecipient()
    {
        List<SmtpMessageStatus> result = Send("450 mailbox busy", new List<string>());
        Assert.Single(result);
        Assert.Equal(SmtpMessageStatusType.ErrorSmtpNoUserMailbox, result[0].Status);
    }
}
