using System;
using System.IO;
using System.Xml;
using QuaveVik.Zalvero.ImportExport.Objects;
using Xunit;

namespace ImportExport.Tests
{
    public class ImportExportSettingsTests
    {
        [Fact]
        public void SettingsAreWrittenAndReadBackWithEncryptedCredentials()
        {
            string file = Path.Combine(Path.GetTempPath(), "settings-" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                File.WriteAllText(file, "");
                // An empty file is rebuilt as an empty Settings root that reads as not configured.
                Assert.False(ImportExportSettings.CreateInstance(file).IsConfigured);

                var written = new ExportServiceSettings { ExeFolder = "/opt/zalvero/", Username = "exporter", Password = "s3cret&<pw>", WriteToLogFile = false, PollingInterval = 30 };
                Assert.True(ImportExportSettings.SaveExportSettings(written, file));

                var xml = new XmlDocument();
                xml.Load(file);
                XmlNode password = xml.SelectSingleNode("/Settings/Password");
                Assert.Equal("true", password.Attributes["Encrypted"].Value);
                Assert.DoesNotContain("s3cret", password.InnerXml);
                Assert.Null(xml.SelectSingleNode("/Settings/ExeFolder").Attributes["Encrypted"]);

                ImportExportSettings read = ImportExportSettings.CreateInstance(file);
                Assert.True(read.IsConfigured);
                Assert.Equal("exporter", read.Username);
                Assert.Equal("s3cret&<pw>", read.Password);
                Assert.False(read.WriteToLogFile);
                Assert.Equal(30, read.PollingInterval);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void PlainCredentialsAreEncryptedInTheFileWhenRead()
        {
            string file = Path.Combine(Path.GetTempPath(), "settings-" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                File.WriteAllText(file, "<Settings><ExeFolder>/opt/zalvero/</ExeFolder><Username>importer</Username><Password Encrypted=\"false\">plain</Password></Settings>");

                ImportExportSettings read = ImportExportSettings.CreateInstance(file);
                Assert.Equal("importer", read.Username);
                Assert.Equal("plain", read.Password);

                var xml = new XmlDocument();
                xml.Load(file);
                Assert.Equal("true", xml.SelectSingleNode("/Settings/Username").Attributes["Encrypted"].Value);
                // An Encrypted="false" already there is set to true, as the value is stored encrypted.
                Assert.Equal("true", xml.SelectSingleNode("/Settings/Password").Attributes["Encrypted"].Value);
                Assert.NotEqual("plain", xml.SelectSingleNode("/Settings/Password").InnerXml);
                Assert.Equal("importer", ImportExportSettings.CreateInstance(file).Username);
                Assert.Equal("plain", ImportExportSettings.CreateInstance(file).Password);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void FolderWithAnAmpersandIsSavedAndReadBack()
        {
            string file = Path.Combine(Path.GetTempPath(), "settings-" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                File.WriteAllText(file, "<Settings />");
                var written = new ExportServiceSettings { ExeFolder = "/opt/R&D/", Username = "exporter", Password = "pw", PollingInterval = 30 };
                Assert.True(ImportExportSettings.SaveExportSettings(written, file));
                Assert.Equal("/opt/R&D/", ImportExportSettings.CreateInstance(file).ExeFolder);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
