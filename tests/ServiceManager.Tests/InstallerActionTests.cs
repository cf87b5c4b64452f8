using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using System.Reflection;
using Xunit;

namespace ServiceManager.Tests
{
    // 060 CalraVan run through its Main; 028's custom action run as InstallUtil would.
    public class InstallerActionTests : IDisposable
    {
        private readonly string _folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "calravan-" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("NETFW_STATE", null);
            Directory.Delete(_folder, true);
        }

        private static int RunCalraVan(params string[] args)
        {
            MethodInfo main = Assembly.Load("CalraVan").GetType("CalraVan.MainProgram").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            return (int)main.Invoke(null, new object[] { args });
        }

        [Fact]
        public void CalraVan_OpensFirewallPortThenStopsAtAccountMapping()
        {
            string settings = Path.Combine(_folder, "dcom.xml");
            string firewall = Path.Combine(_folder, "fw.txt");
            File.WriteAllText(settings, "<DCOMSettings Name=\"MDB\" User=\"zalvero\" Domain=\"ZALVERO\"><Port Name=\"DCOM\" Number=\"135\" Type=\"TCP\" />" +
                "<Application Name=\"MDB\" Exe=\"/opt/IMCDMSV1.EXE\" /></DCOMSettings>");
            Environment.SetEnvironmentVariable("NETFW_STATE", firewall);

            // Mono maps no account name to a SID, so the machine DCOM step reports HAD_ERRORS (5).
            Assert.Equal(5, RunCalraVan(settings));
            Assert.Contains("Port=135|TCP|DCOM", File.ReadAllLines(firewall));
            Assert.Contains("App=MDB|/opt/IMCDMSV1.EXE", File.ReadAllLines(firewall));
        }

        [Fact]
        public void CalraVan_ReportsMissingAndUnreadableSettings()
        {
            Assert.Equal(2, RunCalraVan(Path.Combine(_folder, "none.xml")));
            string bad = Path.Combine(_folder, "bad.xml");
            File.WriteAllText(bad, "<DCOMSettings User=\"u\"><Port Number=\"x\" /></DCOMSettings>");
            Assert.Equal(3, RunCalraVan(bad));
        }

        [Fact]
        public void CustomAction_InstallRefusesWithoutTargetSite()
        {
            var action = new CustomAction.SetupAction { Context = new InstallContext() };
            action.Context.Parameters["targetvdir"] = "CJISService";

            var ex = Assert.Throws<InstallException>(() => action.Install(new Hashtable()));
            Assert.Equal("IIS Site Name Not Specified!", ex.Message);
        }

        [Fact]
        public void ClqCustomAction_UninstallGoesOnWhenTheIisSiteCannotBeRead()
        {
            // No IIS here: the IIS:// lookup of the target site fails, is logged, and the base uninstall still runs.
            var action = new CLQCustomAction.SetupAction { Context = new InstallContext() };
            action.Context.Parameters["targetsite"] = "/LM/W3SVC/1";

            action.Uninstall(new Hashtable());
        }
    }
}
