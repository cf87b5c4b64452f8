using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using Microsoft.Win32;
using Xunit;
using QuaveVik.Zalvero.WindowsServices.ServiceManager.Updater;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// 111 ServiceUpdater, 137 AutoRegAsm and 186 GeneralService run under Mono, which keeps the registry
// in files (MONO_REGISTRY_PATH) and the event log in files (MONO_EVENTLOG_TYPE=local:<folder>).
public class DeploymentTests : IDisposable
{
    static readonly string Root = Path.Combine(Path.GetTempPath(), "deployment-tests");
    readonly string work = Path.Combine(Root, Guid.NewGuid().ToString("N"));
    readonly string events;

    public DeploymentTests()
    {
        events = Path.Combine(work, "events");
        Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "registry"));
        Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + events);
    }

    public void Dispose()
    {
        if (Directory.Exists(work))
        {
            Directory.Delete(work, true);
        }
    }

    string Logged()
    {
        return Directory.Exists(events) ? string.Concat(Directory.GetFiles(events, "*.log", SearchOption.AllDirectories).Select(File.ReadAllText)) : "";
    }

    // Runs ServiceUpdater's Main and returns its ZalveroSys.log, written two folders above the exe.
    static string Updater(params string[] args)
    {
        Assembly updater = typeof(ServiceUpdater).Assembly;
        string dir = Path.GetDirectoryName(updater.Location);
        string log = Path.GetFullPath(Path.Combine(dir, @"..\..\CMNDATA\ZalveroSys.log"));
        Directory.CreateDirectory(Path.Combine(dir, "..", "..", "CMNDATA"));
        File.Delete(log);
        updater.EntryPoint.Invoke(null, new object[] { args });
        return File.ReadAllText(log);
    }

    [Fact]
    public void UpdaterFindsTheServiceInTheRegistryAndStopsThereUnderMono()
    {
        string name = "ZtSvc" + Environment.TickCount;
        string source = Directory.CreateDirectory(Path.Combine(work, "source")).FullName;
        string install = Directory.CreateDirectory(Path.Combine(work, "install")).FullName;
        File.WriteAllText(Path.Combine(source, "new.dll"), "new");
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"System\CurrentControlSet\Services\" + name))
        {
            key.SetValue("ImagePath", "\"" + Path.Combine(install, "svc.exe") + "\"");
        }

        string log = Updater("-s" + name, "-p" + source);
        Registry.LocalMachine.DeleteSubKeyTree(@"System\CurrentControlSet\Services\" + name);

        Assert.Contains("Stopping the " + name, log);
        // Mono's ServiceController has no service manager behind it, so nothing is copied.
        Assert.Contains("System.NotImplementedException", log);
        Assert.False(File.Exists(Path.Combine(install, "new.dll")));
    }

    [Theory]
    [InlineData("-sNoSuchZtService", "Could not locate installation folder of 'NoSuchZtService'.")]
    [InlineData("-xNoSuchSwitch", "System.ArgumentException")]
    public void UpdaterLogsAnUnknownServiceOrSwitch(string argument, string expected)
    {
        Assert.Contains(expected, Updater(argument, "-p" + work));
    }

    static readonly Assembly AutoRegAsmAssembly = Assembly.Load("QuaveVik.Zalvero.Deployment.AutoRegAsm");
    static readonly string AutoRegAsmExe = AutoRegAsmAssembly.Location;

    static int AutoRegAsm(params string[] argv)
    {
        return (int)AutoRegAsmAssembly.EntryPoint.Invoke(null, new object[] { argv });
    }

    [Fact]
    public void AutoRegAsmRegisterEndsInMonosRegistrationServices()
    {
        Assert.Equal(1, AutoRegAsm("/r", AutoRegAsmExe));
        Assert.Contains("Exception error encountered processing command line", Logged());
        Assert.Contains("RegistrationServices.RegisterAssembly", Logged());
    }

    [Fact]
    public void AutoRegAsmRefusesAWrongCountOrSwitch()
    {
        Assert.Equal(1, AutoRegAsm("/r"));
        Assert.Equal(1, AutoRegAsm("/x", AutoRegAsmExe));
        Assert.Equal(2, Logged().Split(new[] { "Invalid arguments specified." }, StringSplitOptions.None).Length - 1);
    }

    // Starts GeneralService under mono-service in its own folder, where Mono looks for the port file
    // (%SystemRoot%\System32 is "" under Mono), sends one message on 127.0.0.1, reads the answer and stops it.
    string GeneralService(string message)
    {
        string folder = Directory.CreateDirectory(Path.Combine(work, "service")).FullName;
        TcpListener free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        File.WriteAllText(Path.Combine(folder, "ZalveroGeneralService.port"), port.ToString());
        string lockFile = Path.Combine(folder, "service.lock");
        string exe = typeof(QuaveVik.Zalvero.Deployment.GeneralService.GeneralService).Assembly.Location;
        Process.Start(new ProcessStartInfo("mono-service", "-l:" + lockFile + " -d:" + folder + " " + exe) { UseShellExecute = false }).WaitForExit();
        try
        {
            for (int i = 0; ; i++)
            {
                try
                {
                    using (TcpClient client = new TcpClient("127.0.0.1", port))
                    {
                        byte[] bytes = Encoding.ASCII.GetBytes(message);
                        client.GetStream().Write(bytes, 0, bytes.Length);
                        client.Client.Shutdown(SocketShutdown.Send);
                        return new StreamReader(client.GetStream(), Encoding.ASCII).ReadToEnd();
                    }
                }
                catch (SocketException) when (i < 100)
                {
                    Thread.Sleep(100);
                }
            }
        }
        finally
        {
            string pid = File.ReadAllText(lockFile).Trim();
            Process.Start("kill", pid).WaitForExit();
            for (int i = 0; Directory.Exists("/proc/" + pid) && i < 100; i++)
            {
                Thread.Sleep(100);
            }
        }
    }

    [Fact]
    public void GeneralServiceRemovesTheTypeLibOfAnActiveXLibrary()
    {
        string typeLib = @"TypeLib\{" + Guid.NewGuid() + "}";
        using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(typeLib + @"\1.0\0\win32"))
        {
            key.SetValue(null, @"C:\Windows\System32\zt.ocx");
        }

        Assert.Equal(".<Start of Message>Succeeded<End of Message>", GeneralService("<Start of Message>Remove ActiveX Library||zt.ocx|<End of Message>"));
        Assert.Null(Registry.ClassesRoot.OpenSubKey(typeLib));
    }

    [Fact]
    public void GeneralServiceAnswersFailedToAMalformedCommandAndLogsIt()
    {
        Assert.Equal(".<Start of Message>Failed<End of Message>", GeneralService("<Start of Message>Bogus<End of Message>stray"));
        Assert.Contains("Invalid message received: Bogus", Logged());
        Assert.Contains("Invalid message received (no end of message found): stray", Logged());
    }
}
