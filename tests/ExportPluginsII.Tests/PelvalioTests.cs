using System;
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
