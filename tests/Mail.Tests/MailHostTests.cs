using System;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using System.Threading;
using QuaveVik.Zalvero.Mail.MailBLClient.SecurityServiceProxy;
using Xunit;

// 117 hosts the mail services on net.tcp at 127.0.0.1 (its .exe.config); a client calls them as
// 021's generated proxies do.
[Collection("MailHost")]
public class MailHostTests
{
    static readonly string HostDir = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
        "..", "..", "..", "..", "..", "117_QuaveVikZalveroServiceHostsConso", "bin", "Debug", "net48"));

    [Fact]
    public void HostAnswersSecurityPingAndStopsOnTheDownFlag()
    {
        string flag = Path.Combine(HostDir, "ZalveroDown.flg");
        string on = Path.Combine(HostDir, "MAILSERVICE.ON");
        string log = Path.Combine(HostDir, "host.log");
        File.Delete(flag);
        File.Delete(log);
        ProcessStartInfo start = new ProcessStartInfo("/bin/sh", "-c \"exec mono QuaveVik.Zalvero.ServiceHosts.Console.Messaging.exe > host.log 2>&1\"")
        {
            WorkingDirectory = HostDir, UseShellExecute = false, RedirectStandardInput = true
        };
        start.EnvironmentVariables["MONO_IOMAP"] = "all";
        using (Process host = Process.Start(start))
        {
            try
            {
                for (int i = 0; i < 60 && !(File.Exists(log) && File.ReadAllText(log).Contains("Legacy Service Host Opened")); i++) Thread.Sleep(500);
                Assert.True(File.Exists(on), File.Exists(log) ? File.ReadAllText(log) : "no log");
                SecurityServiceContractClient client = new SecurityServiceContractClient(new NetTcpBinding(SecurityMode.None),
                    new EndpointAddress("net.tcp://127.0.0.1:8734/Security"));
                Assert.True(client.Ping());
                client.Abort();

                File.WriteAllText(flag, "");
                Assert.True(host.WaitForExit(20000), "down flag did not stop the host");
                string console = File.ReadAllText(log);
                Assert.True(host.ExitCode == 0, "exit code " + host.ExitCode + "\n" + console);
                Assert.False(File.Exists(on));
                // each host's session (its endpoints) and state changes are on the console
                Assert.Contains("SecurityService Session Address: net.tcp://127.0.0.1:8734/Security", console);
                Assert.Contains("SecurityService State Opened", console);
                Assert.Contains("SecurityService State Closed", console);
            }
            finally
            {
                if (!host.HasExited) host.Kill();
                File.Delete(flag);
            }
        }
    }
}
