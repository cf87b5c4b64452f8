using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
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
    /// 029: an arrest as a waiting Sagem Morpho submission, exported to a livescan .eft and delivered to the
    /// UncExportPath folder. Initialize refuses on the sample (CustomInitialization's licence check, Sagem licence);
    /// the tests begin just behind it: what the rest of CustomInitialization sets from the plug-in's settings, then
    /// Initialize's LoadXmlFiles and stylesheet compile.
    /// </summary>
    public class SagemMorphoTests
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        private static IExport BehindTheLicenceCheck(Sample sample)
        {
            sample.AddArrestFiles();
            ExportServiceRun.InstallFiles(sample, "MORPHO/PA");
            Assert.ThrowsAny<Exception>(() => ExportServiceRun.Load(sample, "QuaveVik.Zalvero.Export.SagemMorpho.Plugin", new ExportDeliveryMethod()));
            IExport export = ExportServiceRun.LastLoaded;

            string folder = Path.Combine(sample.Folder, "out");
            string xml = "<ExportServicePluginSettings pluginId=\"MORPHO\"><Common><DeliveryType>FileDelivery</DeliveryType><TimeDelayAfterInsert>0</TimeDelayAfterInsert>"
                + "<TimeDelayAfterUpdate>0</TimeDelayAfterUpdate></Common><Dynamic><UncExportPath Type=\"System.String\">" + folder + "</UncExportPath>"
                + "<FtpServerAddress Type=\"System.String\"></FtpServerAddress><FtpUsername Type=\"System.String\"></FtpUsername><FtpPassword Type=\"System.String\"></FtpPassword>"
                + "<SendPhotosToLivescanDevice Type=\"System.Boolean\">false</SendPhotosToLivescanDevice></Dynamic></ExportServicePluginSettings>";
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

        [Fact]
        public void WaitingArrestIsExportedToAnEftFileAndMarkedSuccessful()
        {
            using (var sample = new Sample())
            {
                IExport export = BehindTheLicenceCheck(sample);
                using (var dalc = new ArrestDALC(sample.Environment.DataFilePath("ARREST")))
                {
                    var arrest = new Arrest { ArrestNum = "24A1-00000031-AR", Troop = "SPD", Barracks = "001", ArrestDate = "20240601", TypeOfArrest = "O", MANS = "M123" };
                    Assert.Equal(BtrStatus.Ok, dalc.Insert(ref arrest));
                }
                string id = ExportServiceRun.AddSubmission(sample, export, "24A1-00000031-AR", CaseType.Arrest);

                DeliveryPackage package;
                Submit done = ExportServiceRun.Process(sample, export, id, out package);

                Assert.Empty(package.Errors);
                Assert.Equal(((int)export.SuccessStatus).ToString(), done.TransactionStatus);
                string eft = File.ReadAllText(Path.Combine(sample.Folder, "out", "0000000031.eft"), Encoding.GetEncoding(28591));
                string[] records = eft.Split('\x1c');
                Assert.StartsWith("1.01:", records[0]);
                Assert.Contains("\x1d" + "1.03:1\x1f" + "01\x1e" + "2\x1f" + "00\x1d", records[0]);
                Assert.Contains("1.09:24A1-00000031-AR", records[0]);
                Assert.StartsWith("2.001:", records[1]);
                Assert.Contains("2.015:M123", records[1]);
            }
        }

        [Fact]
        public void CaseOfAnotherTypeFailsWithItsError()
        {
            using (var sample = new Sample())
            {
                IExport export = BehindTheLicenceCheck(sample);
                string id = ExportServiceRun.AddSubmission(sample, export, "24A1-00000051-CN", CaseType.Citation);

                DeliveryPackage package;
                Submit failed = ExportServiceRun.Process(sample, export, id, out package);

                Assert.Equal(((int)SubmissionStatus.Failed).ToString(), failed.TransactionStatus);
                Assert.Equal("Export of CN has not been implemented.", Assert.Single(package.Errors).ErrorDescription);
                Assert.False(Directory.Exists(Path.Combine(sample.Folder, "out")));
            }
        }
    }
}
