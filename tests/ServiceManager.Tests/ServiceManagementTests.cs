using System;
using System.IO;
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
    }
}
