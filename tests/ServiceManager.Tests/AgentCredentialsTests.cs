using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Sample;
using QuaveVik.Zalvero.WindowsServices.ServiceManager.Agent.Configuration;
using Xunit;

namespace ServiceManager.Tests
{
    public class AgentCredentialsTests
    {
        private static object Field(ConfigurationForm form, string name)
        {
            return typeof(ConfigurationForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        [Fact]
        public void CredentialsSavedEncryptedAreReadBack()
        {
            string folder = Path.Combine(Path.GetTempPath(), "agent-" + Guid.NewGuid().ToString("N"));
            SampleBuilder.Build(folder);
            try
            {
                var quasaLin = new QuasaLin(folder + "/", true);
                using (var form = new ConfigurationForm(quasaLin, true, folder))
                {
                    string host = (string)Field(form, "_hostName");
                    // SaveOptions from just behind ValidateNetworkCredentials (System.DirectoryServices.AccountManagement, absent in Mono).
                    using (var sh = new SecurityHelper())
                    using (var db = new DBHelper(quasaLin, "SVCMGR"))
                    using (var bp = new ServiceManagerString())
                    {
                        bp.DomainName64 = sh.Encrypt("PC1");
                        bp.Username64 = sh.Encrypt("svcuser");
                        bp.Password64 = sh.Encrypt("Secret#1");
                        db.SaveSetting("ServiceMgr", bp.tRecBuffer, "CMN", host.Length > 7 ? host.Substring(0, 7) : host, "#CURRENT AGENCY#", false, host.Length > 7 ? host.Substring(7) : "");
                    }
                    Assert.DoesNotContain("Secret#1", File.ReadAllText(Path.Combine(folder, "COMMON/DATA/SETTINGS.ZUR")));

                    typeof(ConfigurationForm).GetMethod("LoadOptions", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
                    Assert.Equal("PC1", ((TextBox)Field(form, "DomainTextBox")).Text);
                    Assert.Equal("svcuser", ((TextBox)Field(form, "UsernameTextBox")).Text);
                    Assert.Equal("Secret#1", ((TextBox)Field(form, "PasswordTextBox")).Text);
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>Typing the three credentials turns on OK and Apply, through which SaveConfiguration saves them.</summary>
        [Fact]
        public void TypedCredentialsTurnOnApply()
        {
            string folder = Path.Combine(Path.GetTempPath(), "agent-" + Guid.NewGuid().ToString("N"));
            SampleBuilder.Build(folder);
            try
            {
                using (var form = new ConfigurationForm(new QuasaLin(folder + "/", true), false, folder))
                {
                    ((TextBox)Field(form, "DomainTextBox")).Text = "PC1";
                    ((TextBox)Field(form, "UsernameTextBox")).Text = "svcuser";
                    ((TextBox)Field(form, "PasswordTextBox")).Text = "Secret#1";
                    Assert.True(((Button)Field(form, "ApplyButton")).Enabled);
                    Assert.True(((Button)Field(form, "OkButton")).Enabled);
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
