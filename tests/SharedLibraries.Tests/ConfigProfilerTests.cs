using System;
using System.IO;
using QuaveVik.Zalvero.ConfigProfilerExt;
using QuaveVik.Zalvero.ConfigProfilerExt.Helpers;
using Xunit;

namespace SharedLibraries.Tests
{
    public class ConfigProfilerTests
    {
        [Fact]
        public void XmlConfigKeepsEachSettingInItsFile()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XmlConfig.xml");
            File.Delete(file);
            try
            {
                var config = new XmlConfig();
                config.SetXmlSetting("RemoteIPAddress", "127.0.0.1");
                config.SetXmlSetting("RemotePort", "5000");
                config.SetXmlSetting("RemotePort", "5001");

                var again = new XmlConfig();
                Assert.Equal("127.0.0.1", again.GetXmlSetting("RemoteIPAddress"));
                Assert.Equal("5001", again.GetXmlSetting("RemotePort"));
                Assert.Equal("", again.GetXmlSetting("NextExchangeID"));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void SettingsConfigReadsUserProfileOverAgencyProfile()
        {
            string folder = Path.Combine(Path.GetTempPath(), "cmn-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                var config = new SettingsConfig(new string[16], "#AGENCY", "#AGENCY", "ALL", folder);
                // The configure screen saves as APPSETTING; the COM entry reads Global, the manager
                // UserSetting (no user value, so the agency one).
                config.SaveSetting("FOXTALKCON", "RemotePort", "5000", SettingClassType.APPSETTING);
                config.SaveSetting("TTMBCON", "TenantName", "SAMPLE", SettingClassType.Both);
                config.SaveSetting("FOXTALKCON", "RemoteIPAddress", "127.0.0.1", SettingClassType.UserSetting);

                var again = new SettingsConfig(null, "#AGENCY", "#AGENCY", "ALL", folder);
                Assert.Equal("5000", again.GetSetting("FOXTALKCON", "RemotePort", SettingClassType.Global));
                Assert.Equal("5000", again.GetSetting("FOXTALKCON", "RemotePort", SettingClassType.UserSetting));
                Assert.Equal("SAMPLE", again.GetSetting("TTMBCON", "TenantName"));
                Assert.Equal("127.0.0.1", again.GetSetting("FOXTALKCON", "RemoteIPAddress", SettingClassType.UserSetting));
                Assert.Equal("", again.GetSetting("FOXTALKCON", "RemoteIPAddress", SettingClassType.Global));
                Assert.Equal("", new SettingsConfig(null, "#OTHER", "#OTHER", "ALL", folder).GetSetting("TTMBCON", "TenantName"));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
