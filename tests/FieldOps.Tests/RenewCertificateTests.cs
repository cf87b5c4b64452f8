using System;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using MelvatoHub;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Models.ZALVERO;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Presenters.ZALVERO;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Services.ZALVERO;
using QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Views.ZALVERO.Interfaces;
using QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using Xunit;

namespace FieldOps.Tests
{
    /// <summary>180's renew client certificate screen (its Renew and Test Settings buttons, through the presenter as the view
    /// calls it) against the hub stand-in's REST side, which the FORenewCer setting's RenewCertURI points at on 127.0.0.1.</summary>
    public class RenewCertificateTests
    {
        private class RenewView : IFieldOpsRenewCertConfigView
        {
            public FieldOpsRenewCertConfigString FieldOpsRenewCertConfig { get; set; }
            public bool IsDirty => false;
        }

        /// <summary>stubs/MelvatoHub's openssl for Mono (the PKCS#12 it exports is one Mono reads).</summary>
        private static string OpenSsl()
        {
            var folder = new System.IO.DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!System.IO.File.Exists(System.IO.Path.Combine(folder.FullName, "stubs/MelvatoHub/openssl-mono.sh"))) folder = folder.Parent;
            return System.IO.Path.Combine(folder.FullName, "stubs/MelvatoHub/openssl-mono.sh");
        }

        /// <summary>Saves the FOConnect (agency certificate) and FORenewCer settings as the screens do, and hands the job the
        /// presenter, the REST stand-in (customer "SAMPLE COUNTY", key "KEY-1") and the agency certificate's path.</summary>
        private static async Task OnScreen(Func<FieldOpsRenewCertConfigPresenter, Rest, string, Task> job)
        {
            using (var sample = new Sample())
            {
                var listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                int port = ((IPEndPoint)listener.LocalEndpoint).Port;
                listener.Stop();
                var customerAgency = Guid.NewGuid();
                using (var rest = new Rest(port, DelegateTests.MakeCertificate(sample.Folder, "hub"), "test"))
                {
                    rest.Customers["SAMPLE COUNTY"] = ("KEY-1", customerAgency);
                    rest.Start();
                    var eventBoard = new EventBoard();
                    var utils = new Utils(eventBoard, sample.Folder);
                    // The certificate's name (50 characters at most) is taken from the installation folder, where the program runs.
                    DelegateTests.MakeCertificate(sample.Folder, "agency");
                    string certificate = "agency.pfx", folder = Environment.CurrentDirectory;
                    Environment.CurrentDirectory = sample.Folder;
                    Assert.True(new FieldOpsConnectorConfigService(utils, eventBoard).SaveRecord(new FieldOpsConnectorConfigModel { MessageServerID = "01", ModuleID = "1",
                        FieldOpsConnectorConfig = new FieldOpsConnConfigString { URL = "ws://127.0.0.1:9/connector", CertName = certificate, CertPassword = "test" } }));
                    var service = new FieldOpsRenewCertConfigService(utils, eventBoard);
                    Assert.True(service.SaveRecord(new FieldOpsRenewCertConfigModel { MessageServerID = "01", ModuleID = "1", FieldOpsRenewCertConfig = new FieldOpsRenewCertConfigString {
                        CustomerName = "SAMPLE COUNTY", ApiKey = "KEY-1", CustomerAgencyID = customerAgency.ToString(), CustomerInterfaceID = Guid.NewGuid().ToString(),
                        RenewCertURI = $"http://127.0.0.1:{port}/SetUp/RenewCertificate", OpenSSLPath = OpenSsl(), IntervalForRecert = "30" } }));
                    var presenter = new FieldOpsRenewCertConfigPresenter(new RenewView(), new FieldOpsRenewCertConfigModel(), service, utils, eventBoard);
                    presenter.Initialize("01", "1");
                    try { await job(presenter, rest, certificate); }
                    finally { Environment.CurrentDirectory = folder; }
                }
            }
        }

        /// <summary>The certificate, within its renewal interval, is replaced by one the hub issued for its own key.</summary>
        [Fact]
        public Task RenewReplacesTheCertificateWithOneTheHubIssuedForItsKey() => OnScreen(async (presenter, rest, path) =>
        {
            var old = new X509Certificate2(path, "test");
            Assert.True(await presenter.RenewCertificate());
            var renewed = new X509Certificate2(path, "test");
            Assert.Equal("CN=hub", renewed.Issuer);
            Assert.Contains("interface:enterprise", renewed.Subject);
            Assert.Equal(old.GetPublicKeyString(), renewed.GetPublicKeyString());
            Assert.True(renewed.NotAfter > old.NotAfter);
            // The file keeps the private key, so the connector can still authenticate with it.
            Assert.True(renewed.HasPrivateKey);
        });

        /// <summary>Test Settings asks the setup API for the customer's connectors: true with the customer's API key, false without it.</summary>
        [Fact]
        public Task TestSettingsFindsTheCustomerOnlyWithItsApiKey() => OnScreen(async (presenter, rest, path) =>
        {
            Assert.True(await presenter.TestSettings());
            rest.Customers["SAMPLE COUNTY"] = ("KEY-2", Guid.NewGuid());
            Assert.False(await presenter.TestSettings());
        });
    }
}
