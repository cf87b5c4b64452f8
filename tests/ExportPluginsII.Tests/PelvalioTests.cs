using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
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
    /// 162: the Pelvalio LSS asks for a case (manager\stem.qsN, stem.tnN naming the transaction folder, record.key with
    /// the case number); the arrest, as a waiting PELVALIO submission, is exported to b.txt by Main.xslt and answered
    /// into that transaction folder. Initialize refuses on the sample (CustomInitialization's licence check, Pelvalio
    /// licence); the tests begin just behind it: the rest of CustomInitialization for a File EXPDELIVRY setting (the
    /// delivery folder and its request watcher), then Initialize's LoadXmlFiles and stylesheet compile.
    /// </summary>
    public class PelvalioTests
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        private static IExport BehindTheLicenceCheck(Sample sample, string root)
        {
            sample.AddArrestFiles();
            ServiceLoop.InstallFiles(sample, "PELVALIO/PA");
            Assert.ThrowsAny<Exception>(() => ServiceLoop.Load(sample, "QuaveVik.Zalvero.Export.Pelvalio.Plugin", new ExportDeliveryMethod()));
            IExport export = ServiceLoop.LastLoaded;

            export.DeliveryMethod = new ExportDeliveryMethod { Type = ExportDeliveryType.File, Settings = new FileSettings { ServerFolder = root } };
            export.ExportFolder = root;
            Type helper = export.GetType().Assembly.GetType("QuaveVik.Zalvero.Pelvalio.Plugin.ImportExportFileSystemPelvalio");
            object delivery = Activator.CreateInstance(helper, sample.Environment, export.ExportFolder, false, "", "");
            helper.GetEvent("SendNotification").AddEventHandler(delivery, new SendNotificationEventHandler((eventType, message, caseType, caseNumber, sequence) => { }));
            export.GetType().GetField("_importExportFileSystemPelvalio", Private).SetValue(export, delivery);

            export.GetType().GetMethod("LoadXmlFiles", Private).Invoke(export, null);
            XslCompiledTransform transform = new XslCompiledTransform();
            transform.Load(new XmlTextReader(new StringReader((string)export.GetType().GetField("_xslTransform", Private).GetValue(export))), new XsltSettings(false, true), new XmlUrlResolver());
            export.GetType().GetField("_zalveroToStateXslTransform", Private).SetValue(export, transform);
            return export;
        }

        /// <summary>The LSS's request for a case, as its manager folder and transaction folder hold it.</summary>
        private static void AddRequest(Sample sample, string stem, string caseNumber)
        {
            Directory.CreateDirectory(Path.Combine(sample.Folder, "pelvalio", "manager"));
            Directory.CreateDirectory(Path.Combine(sample.Folder, "pelvalio", stem, "transact.001"));
            File.WriteAllText(Path.Combine(sample.Folder, "pelvalio", "manager", stem + ".tn1"), "transact.001");
            File.WriteAllText(Path.Combine(sample.Folder, "pelvalio", stem, "transact.001", "record.key"), "KEY1=\"" + caseNumber + "\"");
            File.WriteAllText(Path.Combine(sample.Folder, "pelvalio", "manager", stem + ".qs1"), "");
        }

        private static string AddArrest(Sample sample, IExport export, string number)
        {
            using (var dalc = new ArrestDALC(sample.Environment.DataFilePath("ARREST")))
            {
                var arrest = new Arrest { ArrestNum = number, Troop = "SPD", Barracks = "001", ArrestDate = "20240601", TypeOfArrest = "O", MANS = "M123" };
                Assert.Equal(BtrStatus.Ok, dalc.Insert(ref arrest));
            }
            return ServiceLoop.AddSubmission(sample, export, number, CaseType.Arrest);
        }

        // A folder as the EXPDELIVRY setting names it on Windows (MONO_IOMAP maps the backslashes).
        private static string Root(Sample sample)
        {
            return Path.Combine(sample.Folder, "pelvalio") + "\\";
        }

        [Fact]
        public void RequestedArrestIsAnsweredIntoItsTransactionFolder()
        {
            using (var sample = new Sample())
            {
                AddRequest(sample, "req", "24A1-00000031-AR");
                IExport export = BehindTheLicenceCheck(sample, Root(sample));
                string id = AddArrest(sample, export, "24A1-00000031-AR");

                DeliveryPackage package;
                Submit done = ServiceLoop.Process(sample, export, id, out package);

                Assert.Equal(((int)SubmissionStatus.Submitted).ToString(), done.TransactionStatus);
                string data = File.ReadAllText(Path.Combine(sample.Folder, "pelvalio", "req", "transact.001", "b.txt"));
                Assert.Contains("KEY1=24A1-00000031-AR\n", data);
                Assert.Contains("\nORI=PA0000000\n", data);
                Assert.Contains("SID=M123\n", data);
                Assert.True(File.Exists(Path.Combine(sample.Folder, "pelvalio", "manager", "req.rs1")));
            }
        }

        [Fact]
        public void RetryRequestIsReadOnceItsDelayHasPassed()
        {
            using (var sample = new Sample())
            {
                AddRequest(sample, "retryr99", "24A1-00000031-AR");
                File.WriteAllText(Path.Combine(sample.Folder, "pelvalio", "retryr99", "transact.001", "submit.req"), "(GETBIO)");
                IExport export = BehindTheLicenceCheck(sample, Root(sample));
                object delivery = export.GetType().GetField("_importExportFileSystemPelvalio", Private).GetValue(export);

                // The first scan started the retry clock; 21 minutes on, the watcher reports another request.
                delivery.GetType().GetField("lastRetryTime", Private).SetValue(delivery, DateTime.Now.AddMinutes(-21));
                delivery.GetType().GetMethod("OnFileCreated", Private).Invoke(delivery, new object[] { null,
                    new FileSystemEventArgs(WatcherChangeTypes.Created, Path.Combine(sample.Folder, "pelvalio", "manager"), "next.qs1") });

                Assert.True(File.Exists(Path.Combine(sample.Folder, "pelvalio", "manager", "retryr99.ss1")));
                Assert.StartsWith("0 ACCEPTED", File.ReadAllText(Path.Combine(sample.Folder, "pelvalio", "retryr99", "transact.001", "submit.stt")));
            }
        }

        [Fact]
        public void TransactionFolderIsCopiedByFtpWithItsFilesAndSubfolders()
        {
            string root = Path.Combine(Path.GetTempPath(), "ftp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "req", "transact.001", "img"));
            Directory.CreateDirectory(Path.Combine(root, "retryr99"));
            File.WriteAllText(Path.Combine(root, "req", "transact.001", "record.key"), "KEY1=\"24A1-00000031-AR\"");
            File.WriteAllText(Path.Combine(root, "req", "transact.001", "img", "1.jpg"), "JPEG");
            int port;
            Process server = MorphoTrakTests.StartFtpServer(root, out port);
            try
            {
                Type type = Assembly.LoadFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugins", "QuaveVik.Zalvero.Export.Pelvalio.Plugin.dll")).GetType("QuaveVik.Zalvero.Pelvalio.Plugin.FileSystemOrFtp");
                object ftp = Activator.CreateInstance(type, true, "export", "secret");
                string url = "ftp://127.0.0.1:" + port + "/";

                // As the handoff retry copies a transaction folder (paths as the plug-in builds them).
                bool copied = (bool)type.GetMethod("CopyFolder", new[] { typeof(string), typeof(string), typeof(bool), typeof(bool) })
                    .Invoke(ftp, new object[] { url + @"req\transact.001\", url + @"retryr99\transact.000\", false, true });

                Assert.True(copied, (string)type.GetProperty("LastStatusText").GetValue(ftp));
                Assert.Equal("KEY1=\"24A1-00000031-AR\"", File.ReadAllText(Path.Combine(root, "retryr99", "transact.000", "record.key")));
                Assert.Equal("JPEG", File.ReadAllText(Path.Combine(root, "retryr99", "transact.000", "img", "1.jpg")));
            }
            finally
            {
                server.Kill();
                server.WaitForExit();
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void ArrestThatNoRequestAsksForAnswersNoOtherRequest()
        {
            using (var sample = new Sample())
            {
                AddRequest(sample, "req", "24A1-00000031-AR");
                IExport export = BehindTheLicenceCheck(sample, Root(sample));
                string id = AddArrest(sample, export, "24A1-00000032-AR");

                DeliveryPackage package;
                ServiceLoop.Process(sample, export, id, out package);

                Assert.NotNull(package.Data);
                Assert.False(File.Exists(Path.Combine(sample.Folder, "pelvalio", "req", "transact.001", "b.txt")));
                Assert.False(File.Exists(Path.Combine(sample.Folder, "pelvalio", "manager", "req.rs1")));
            }
        }
    }
}
