using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Xml;
using System.Xml.Xsl;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.ImportExport.Objects;
using Xunit;

namespace ExportPlugins.Tests
{
    /// <summary>
    /// 191: an arrest with its mugshot as a waiting MorphoTrak submission, exported to the livescan XML and delivered
    /// with the photo to the UncExportPath folder. Initialize refuses on the sample (CustomInitialization's licence
    /// check, Printrak licence); the tests begin just behind it: what the rest of CustomInitialization sets from the
    /// plug-in's settings, then Initialize's LoadXmlFiles and stylesheet compile.
    /// </summary>
    public class MorphoTrakTests
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        private static IExport BehindTheLicenceCheck(Sample sample, string delivery, string folder, string ftpServer)
        {
            sample.AddArrestFiles();
            ServiceLoop.InstallFiles(sample, "MorphoTrak/PA");
            Exception refused = Assert.ThrowsAny<Exception>(() => ServiceLoop.Load(sample, "QuaveVik.Zalvero.Export.MorphoTrak.Plugin", new ExportDeliveryMethod()));
            Assert.DoesNotContain("configured", refused.Message);
            IExport export = ServiceLoop.LastLoaded;

            string xml = "<ExportServicePluginSettings pluginId=\"MorphoTrak\"><Common><DeliveryType>" + delivery + "</DeliveryType><TimeDelayAfterInsert>0</TimeDelayAfterInsert>"
                + "<TimeDelayAfterUpdate>0</TimeDelayAfterUpdate></Common><Dynamic><UncExportPath Type=\"System.String\">" + folder + "</UncExportPath>"
                + "<FtpServerAddress Type=\"System.String\">" + ftpServer + "</FtpServerAddress><FtpUsername Type=\"System.String\">export</FtpUsername><FtpPassword Type=\"System.String\">secret</FtpPassword>"
                + "<SendPhotosToLivescanDevice Type=\"System.Boolean\">true</SendPhotosToLivescanDevice></Dynamic></ExportServicePluginSettings>";
            ExportServicePluginSettings settings = new ExportServicePluginSettings(export, xml);
            settings.SettingsDictionary = (SortedDictionary<string, ImportExportSetting>)export.GetType().GetField("_settings", Private).GetValue(export);
            foreach (string name in new[] { "UncExportPath", "FtpServerAddress", "FtpUsername", "FtpPassword", "SendPhotosToLivescanDevice" })
            {
                settings.SetDictionarySetting(name, settings.DynamicSettings.PluginSettingsCollection[name].Value);
            }
            export.GetType().GetField("_pluginSettings", Private).SetValue(export, settings);
            export.DeliveryMethod = new ExportDeliveryMethod { Type = ExportDeliveryType.FileDelivery, Settings = new FileSettings { ServerFolder = folder } };
            export.GetType().GetMethod("LoadXmlFiles", Private).Invoke(export, null);
            XslCompiledTransform transform = new XslCompiledTransform();
            transform.Load(new XmlTextReader(new StringReader((string)export.GetType().GetField("_xslTransform", Private).GetValue(export))), new XsltSettings(false, true), new XmlUrlResolver());
            export.GetType().GetField("_zalveroToStateXslTransform", Private).SetValue(export, transform);
            return export;
        }

        /// <summary>An arrest with its booking photo on the images disk (Disk(9)); returns that folder.</summary>
        private static string AddArrestWithMugshot(Sample sample)
        {
            string images = Path.Combine(sample.Folder, "IMAGES") + "/";
            Directory.CreateDirectory(images);
            sample.Environment.Disk(9, images);
            using (var photo = new Bitmap(4, 4))
            {
                photo.Save(images + "MUG1.JPG", System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            using (var dalc = new ImagesDALC(sample.Environment.DataFilePath("IMAGES"), " ", true, BtrFileMode.SHARED, -1, " "))
            {
                var image = new Images { Number = "24A1-00000031-AR", ORI = "PA0000000", FileName = "MUG1.JPG", ImageType = "M", RecType = "AR", ActiveYN = "Y", BookingPhoto = "Y" };
                Assert.Equal(BtrStatus.Ok, dalc.Insert(ref image));
            }
            using (var dalc = new ArrestDALC(sample.Environment.DataFilePath("ARREST")))
            {
                var arrest = new Arrest { ArrestNum = "24A1-00000031-AR", Troop = "SPD", Barracks = "001", ArrestDate = "20240601", TypeOfArrest = "O", MANS = "M123" };
                Assert.Equal(BtrStatus.Ok, dalc.Insert(ref arrest));
            }
            return images;
        }

        [Fact]
        public void WaitingArrestIsDeliveredWithItsMugshotAndMarkedSubmitted()
        {
            using (var sample = new Sample())
            {
                string folder = Path.Combine(sample.Folder, "livescan");
                IExport export = BehindTheLicenceCheck(sample, "FileDelivery", folder, "");
                string images = AddArrestWithMugshot(sample);
                string id = ServiceLoop.AddSubmission(sample, export, "24A1-00000031-AR", CaseType.Arrest);

                DeliveryPackage package;
                Submit done = ServiceLoop.Process(sample, export, id, out package);

                Assert.Empty(package.Errors);
                Assert.Equal(((int)SubmissionStatus.Submitted).ToString(), done.TransactionStatus);
                string data = File.ReadAllText(Path.Combine(folder, "0000000031.xml"));
                Assert.Contains("<CASE_NUMBER>24A1-00000031-AR</CASE_NUMBER>", data);
                Assert.Contains("<SID>M123</SID>", data);
                Assert.Contains("<LS_REF_IMG_FILENAME>MUG1.JPG</LS_REF_IMG_FILENAME>", data);
                Assert.Equal(File.ReadAllBytes(images + "MUG1.JPG"), File.ReadAllBytes(Path.Combine(folder, "MUG1.JPG")));
            }
        }

        [Fact]
        public void WaitingArrestAndItsMugshotAreUploadedByFtp()
        {
            string root = Path.Combine(Path.GetTempPath(), "ftp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            int port;
            Process server = StartFtpServer(root, out port);
            try
            {
                using (var sample = new Sample())
                {
                    IExport export = BehindTheLicenceCheck(sample, "FtpDelivery", "", "127.0.0.1:" + port);
                    string images = AddArrestWithMugshot(sample);
                    string id = ServiceLoop.AddSubmission(sample, export, "24A1-00000031-AR", CaseType.Arrest);

                    DeliveryPackage package;
                    Submit done = ServiceLoop.Process(sample, export, id, out package);

                    Assert.Equal(((int)SubmissionStatus.Submitted).ToString(), done.TransactionStatus);
                    Assert.Contains("<CASE_NUMBER>24A1-00000031-AR</CASE_NUMBER>", File.ReadAllText(Path.Combine(root, "0000000031.xml")));
                    Assert.Equal(File.ReadAllBytes(images + "MUG1.JPG"), File.ReadAllBytes(Path.Combine(root, "MUG1.JPG")));

                    // Sent again while the server refuses the XML file (a folder holds its name): the photo is not sent
                    // after it, and the submission fails instead of being marked submitted.
                    File.Delete(Path.Combine(root, "0000000031.xml"));
                    Directory.CreateDirectory(Path.Combine(root, "0000000031.xml"));
                    File.Delete(Path.Combine(root, "MUG1.JPG"));
                    done = ServiceLoop.Process(sample, export, ServiceLoop.AddSubmission(sample, export, "24A1-00000031-AR", CaseType.Arrest), out package);
                    Assert.NotEqual(((int)SubmissionStatus.Submitted).ToString(), done.TransactionStatus);
                    Assert.False(File.Exists(Path.Combine(root, "MUG1.JPG")));
                }
            }
            finally
            {
                server.Kill();
                server.WaitForExit();
                Directory.Delete(root, true);
            }
        }

        /// <summary>Debian's pyftpdlib (python3-pyftpdlib), a real FTP server on this machine, serving root to export/secret.</summary>
        internal static Process StartFtpServer(string root, out int port)
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Process server = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p " + port + " -w -d " + root + " -u export -P secret")
                { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
            for (int i = 0; i < 50 && !Listening(port); i++)
            {
                Thread.Sleep(100);
            }
            return server;
        }

        private static bool Listening(int port)
        {
            try
            {
                using (new TcpClient("127.0.0.1", port))
                {
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }

        [Fact]
        public void CaseOfAnotherTypeFailsWithItsError()
        {
            using (var sample = new Sample())
            {
                string folder = Path.Combine(sample.Folder, "livescan");
                IExport export = BehindTheLicenceCheck(sample, "FileDelivery", folder, "");
                string id = ServiceLoop.AddSubmission(sample, export, "24A1-00000051-CN", CaseType.Citation);

                DeliveryPackage package;
                Submit failed = ServiceLoop.Process(sample, export, id, out package);

                Assert.Equal(((int)SubmissionStatus.Failed).ToString(), failed.TransactionStatus);
                Assert.Equal("Export of CN has not been implemented.", Assert.Single(package.Errors).ErrorDescription);
                Assert.False(Directory.Exists(folder));
            }
        }
    }
}
