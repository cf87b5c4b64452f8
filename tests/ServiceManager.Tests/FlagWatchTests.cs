using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using QuaveVik.Zalvero.Sample;
using Xunit;

namespace ServiceManager.Tests
{
    public class FlagWatchTests
    {
        private static bool WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 300 && !done(); i++) Thread.Sleep(200);
            return done();
        }

        [Fact]
        public void FlagStopsServicesAndItsRemovalStartsTheUpdater()
        {
            string root = Path.Combine(Path.GetTempPath(), "svcmgr-" + Guid.NewGuid().ToString("N"));
            SampleBuilder.Build(Path.Combine(root, "sample"));
            string data = Path.Combine(root, "sample/COMMON/DATA/"), log = Path.Combine(data, "ZalveroSys.log");
            // The updater (111) is started by name from the work disk; this script records its arguments.
            string updater = Path.Combine(root, "sample/COMMON/DotNet/ServiceManagerUpdater/QuaveVik.Zalvero.WindowsServices.ServiceManager.Updater.exe");
            Directory.CreateDirectory(Path.GetDirectoryName(updater));
            File.WriteAllText(updater, "#!/bin/sh\necho \"$@\" > \"$0.args\"\n");
            Process.Start("chmod", "+x " + updater).WaitForExit();
            // Down at start: the service only watches until the flag goes.
            File.WriteAllText(data + "IMCDOWN.FLG", "");
            var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QuaveVik.Zalvero.WindowsServices.ServiceManager.Service.exe") + "\" -d")
                { WorkingDirectory = root, UseShellExecute = false };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            Process service = Process.Start(psi);
            try
            {
                Assert.True(WaitFor(() => File.Exists(log) && File.ReadAllText(log).Contains("started.")));
                // "started." is logged just before the flag watcher is set up; a flag made at once may go unseen.
                Thread.Sleep(3000);
                File.WriteAllText(data + "IMCUPDAT.FLG", "");
                // Mono has no service list (ServiceController.GetServices), so the stop attempt is logged as its error.
                Assert.True(WaitFor(() => File.ReadAllText(log).Contains("ShutdownRunningServices")));
                File.Delete(data + "IMCUPDAT.FLG");
                File.Delete(data + "IMCDOWN.FLG");
                Assert.True(WaitFor(() => File.Exists(updater + ".args")));
                Assert.Contains("-sQuaveVikServiceManager", File.ReadAllText(updater + ".args"));
            }
            finally
            {
                service.Kill();
                service.WaitForExit();
                Directory.Delete(root, true);
            }
        }
    }
}
