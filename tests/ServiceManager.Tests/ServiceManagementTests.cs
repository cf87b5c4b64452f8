using System;
using System.Diagnostics;
using System.IO;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Sample;
using QuaveVik.Zalvero.WindowsServices.Objects;
using Xunit;

namespace ServiceManager.Tests
{
    public class ServiceManagementTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "sample-" + Guid.NewGuid().ToString("N"));

        public ServiceManagementTests()
        {
            SampleBuilder.Build(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        private Services Read(string machine, string service)
        {
            using (var dalc = new ServicesDALC(Path.Combine(_folder, "COMMON/DATA/SERVICES.ZUR")))
            {
                var record = new Services { MachineName = machine, ServiceName = service };
                return dalc.Get(ref record) ? record : null;
            }
        }

        [Fact]
        public void ServiceIsRegisteredStampedByHeartbeatAndDeleted()
        {
            using (var sm = new ServiceManagement(_folder, "TEST"))
            {
                sm.CreateServicesRecord("PC1", "QuaveVikZalveroTestSvc", "4.2.1", "Test_5.msi", "5");
                Assert.True(sm.ServicesRecordExists("PC1", "QuaveVikZalveroTestSvc"));
                Assert.Equal("Y", Read("PC1", "QuaveVikZalveroTestSvc").EnabledYN.Trim());

                sm.InitializeWindowsService("PC1", "QuaveVikZalveroTestSvc", "4.2.9");
                Assert.NotEqual("", Read("PC1", "QuaveVikZalveroTestSvc").LastAccessDate.Trim());

                sm.SendServiceHeartbeat("PC1", "QuaveVikZalveroTestSvc");
                sm.DeinitializeWindowsService("PC1", "QuaveVikZalveroTestSvc", "4.2.1");
                Services stopped = Read("PC1", "QuaveVikZalveroTestSvc");
                Assert.Equal("", stopped.LastAccessDate.Trim() + stopped.LastAccessTime.Trim());

                sm.DeleteServicesRecord("PC1", "QuaveVikZalveroTestSvc");
                Assert.False(sm.ServicesRecordExists("PC1", "QuaveVikZalveroTestSvc"));
                Assert.Throws<Exception>(() => sm.DeleteServicesRecord("PC1", "QuaveVikZalveroTestSvc"));
            }
        }

        [Fact]
        public void StartIsRefusedForOtherMajorVersionDisabledOrUnknownService()
        {
            using (var sm = new ServiceManagement(_folder, "TEST"))
            {
                sm.CreateServicesRecord("PC1", "QuaveVikZalveroTestSvc", "4.2.1", "Test_5.msi", "5");
                Assert.Contains("does not match", Assert.Throws<Exception>(() => sm.InitializeWindowsService("PC1", "QuaveVikZalveroTestSvc", "4.3.1")).Message);
                Assert.Throws<Exception>(() => sm.DeinitializeWindowsService("PC1", "QuaveVikZalveroTestSvc", "4.2.9"));
                Assert.Throws<Exception>(() => sm.SendServiceHeartbeat("PC2", "QuaveVikZalveroTestSvc"));
                // The sample's disabled service (EnabledYN=N) is refused at start.
                Assert.Contains("disabled", Assert.Throws<Exception>(() => sm.InitializeWindowsService("SAMPLEPC", "QuaveVikZalveroDisabledSvc", "1.0")).Message);
            }
        }

        [Fact]
        public void InstallServiceHandsMsiexecThePathAndPasswordEachWhole()
        {
            // A stand-in msiexec.exe first on PATH writes each argument it gets on its own line.
            string bin = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "msiexec-" + Guid.NewGuid().ToString("N"))).FullName;
            string path = Environment.GetEnvironmentVariable("PATH");
            try
            {
                File.WriteAllText(Path.Combine(bin, "msiexec.exe"), "#!/bin/sh\nfor a in \"$@\"; do printf '%s\\n' \"$a\"; done > '" + bin + "/args.txt'\n");
                Process.Start("chmod", "+x '" + Path.Combine(bin, "msiexec.exe") + "'").WaitForExit();
                Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
                string msi = Path.Combine(bin, "Program Files", "ZalveroEvent1.4.a.490.x64.msi");

                Assert.True(new ServiceHelper().InstallService(msi, "ZALVERO\\svc", "pass word"));
                string[] args = File.ReadAllLines(Path.Combine(bin, "args.txt"));
                Assert.Contains(msi, args);
                Assert.Contains("PASSWORD=pass word", args);
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(bin, true);
            }
        }
    }
}
