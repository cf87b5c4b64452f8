using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using Zalvero.RemoteMessage.Client.Service;
using Xunit;

// 129 hosts 132 on net.tcp 127.0.0.1:8741 (its .exe.config); 070 takes a remote client on TCP 110 and hands
// it on to that endpoint (its .exe.config); the page goes out over SMTP to a listener here.
public class TunnelTests
{
    internal static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", ".."));

    internal static Process Start(string part, string exe, string ready)
    {
        string dir = Path.Combine(Root, part, "bin", "Debug", "net48");
        string log = Path.Combine(dir, "host.log");
        File.Delete(log);
        var start = new ProcessStartInfo("/bin/sh", "-c \"exec mono " + exe + " > host.log 2>&1\"")
        { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardInput = true };
        Process p = Process.Start(start);
        for (int i = 0; i < 60 && !(File.Exists(log) && File.ReadAllText(log).Contains(ready)); i++) Thread.Sleep(500);
        return p;
    }

    [Fact]
    public void PageSentThroughPort110ReachesTheSmtpServer()
    {
        Process client = Start("129_ZalveroRemoteMessageClientHost", "Zalvero.RemoteMessage.Client.Host.exe", "Type 'Q'");
        Process server = Start("070_ZalveroRemoteMessageServerHost", "Zalvero.RemoteMessage.Server.Host.exe", "Type 'Q'");
        TcpListener smtp = new TcpListener(IPAddress.Loopback, 0);
        smtp.Start();
        try
        {
            List<string> seen = new List<string>();
            Thread t = SmtpPageTests.Listen(smtp, "250 ok", seen);
            var factory = new ChannelFactory<IRemoteMessageTunnelService>(new NetTcpBinding(SecurityMode.None));
            IRemoteMessageTunnelService tunnel = factory.CreateChannel(new EndpointAddress("net.tcp://127.0.0.1:8741/RemoteMessageTunnelService"),
                new Uri("net.tcp://127.0.0.1:110/RemoteMessageTunnelService"));
            List<SmtpMessageStatus> result = tunnel.SendMessagePageSMTP(SmtpPageTests.Page(((IPEndPoint)smtp.LocalEndpoint).Port));
            ((IClientChannel)tunnel).Abort();
            t.Join(10000);
            Assert.Equal(SmtpMessageStatusType.MessageSent, Assert.Single(result).Status);
            Assert.Contains(seen, l => l.Contains("Unit 12 respond to 100 Main St"));
        }
        finally
        {
            smtp.Stop();
            server.Kill();
            client.Kill();
        }
    }

    // A shutdown flag file in CMNData (its .exe.config: the program folder) stops 070 and ends it, so an update can go on.
    [Fact]
    public void ShutdownFlagFileEndsTheServer()
    {
        string flag = Path.Combine(Root, "070_ZalveroRemoteMessageServerHost", "bin", "Debug", "net48", "imcshut.flg");
        Process server = Start("070_ZalveroRemoteMessageServerHost", "Zalvero.RemoteMessage.Server.Host.exe", "Type 'Q'");
        try
        {
            File.WriteAllText(flag, "");
            Assert.True(server.WaitForExit(20000), "the server still runs after the flag file appeared");
        }
        finally
        {
            File.Delete(flag);
            if (!server.HasExited) server.Kill();
        }
    }
}
