using System;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Xsl;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.ImportExport.Objects;
using Xunit;

namespace ExportPlugins.Tests
{
    /// <summary>
    /// 102: an RMS case as a waiting GENRMS submission, transformed by GenericRMS.xslt, validated against
    /// perform-rms-schema.xsd and delivered to each configured folder ("folder|flags") that its case type and exclusion
    /// flags select. Initialize refuses on the sample (CustomInitialization's licence check, generic RMS export
    /// licence, after the folder list is read); the tests begin just behind it: Initialize's LoadXmlFiles and
    /// stylesheet compile.
    /// </summary>
    public class GenericRmsTests
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        private static IExport BehindTheLicenceCheck(Sample sample, params string[] folders)
        {
            sample.AddArrestFiles();
            ServiceLoop.InstallFiles(sample, "GenericRMS");
            string xml = "<PluginSettings><PluginSpecific><ArrayOfString>";
            foreach (string folder in folders)
            {
                xml += "<string>" + folder + "</string>";
            }
            using (SettingsManager settings = new SettingsManager(sample.Environment))
            {
                settings.SaveSetting("GENRMS", xml + "</ArrayOfString></PluginSpecific></PluginSettings>", "CMN", "#AGENCY", "#CURRENT AGENCY#", true);
            }
            Exception refused = Assert.ThrowsAny<Exception>(() => ServiceLoop.Load(sample, "QuaveVik.Zalvero.Export.GenericRMS.Plugin",
                new ExportDeliveryMethod { Type = ExportDeliveryType.File, Settings = new FileSettings() }));
            Assert.DoesNotContain("folders", refused.Message);
            IExport export = ServiceLoop.LastLoaded;

            export.GetType().GetMethod("LoadXmlFiles", Private).Invoke(export, null);
            XslCompiledTransform transform = new XslCompiledTransform();
            transform.Load(new XmlTextReader(new StringReader((string)export.GetType().GetField("_xslTransform", Private).GetValue(export))), new XsltSettings(false, true), new XmlUrlResolver());
            export.GetType().GetField("_zalveroToStateXslTransform", Private).SetValue(export, transform);
            return export;
        }

        private static void AddArrest(Sample sample, string number)
        {
            using (var dalc = new ArrestDALC(sample.Environment.DataFilePath("ARREST")))
            {
                var arrest = new Arrest { ArrestNum = number, Troop = "SPD", Barracks = "001", ArrestDate = "20240601", TypeOfArrest = "O" };
                Assert.Equal(BtrStatus.Ok, dalc.Insert(ref arrest));
            }
        }

        [Fact]
        public void WaitingArrestGoesToTheFoldersThatTakeUnapprovedArrests()
        {
            using (var sample = new Sample())
            {
                string arrests = Path.Combine(sample.Folder, "arrests"), incidents = Path.Combine(sample.Folder, "incidents"), approved = Path.Combine(sample.Folder, "approved");
                IExport export = BehindTheLicenceCheck(sample, arrests + "|01", incidents + "|1", approved + "|01000001");
                AddArrest(sample, "24A1-00000031-AR");
                string id = ServiceLoop.AddSubmission(sample, export, "24A1-00000031-AR", CaseType.Arrest);

                DeliveryPackage package;
                Submit done = ServiceLoop.Process(sample, export, id, out package);

                Assert.Empty(package.Errors);
                Assert.Equal(((int)SubmissionStatus.Submitted).ToString(), done.TransactionStatus);
                Assert.Equal(package.Name, Path.GetFileName(Assert.Single(Directory.GetFiles(arrests))));
                string data = File.ReadAllText(Path.Combine(arrests, package.Name));
                Assert.StartsWith("00024A1-00000031-AR", package.Name);
                Assert.Contains("<Case type=\"ArrestReport\">", data);
                Assert.Contains("<CaseNumber>24A1-00000031-AR</CaseNumber>", data);
                Assert.False(Directory.Exists(incidents));
                Assert.False(Directory.Exists(approved));
            }
        }

        [Fact]
        public void CaseThatFailsTheSchemaFailsWithItsErrorsAndIsNotDelivered()
        {
            using (var sample = new Sample())
            {
                string arrests = Path.Combine(sample.Folder, "arrests");
                IExport export = BehindTheLicenceCheck(sample, arrests + "|01");
                DepartString depart = sample.Environment.Depart;
                depart.ORI = "pa0000000";
                File.WriteAllText(Path.Combine(sample.Folder, "DATA", "DEPART.ZUR"), depart.tRecBuffer);
                AddArrest(sample, "24A1-00000032-AR");
                string id = ServiceLoop.AddSubmission(sample, export, "24A1-00000032-AR", CaseType.Arrest);

                DeliveryPackage package;
                Submit failed = ServiceLoop.Process(sample, export, id, out package);

                Assert.Equal(((int)SubmissionStatus.Failed).ToString(), failed.TransactionStatus);
                Assert.Equal("(XSD)", Assert.Single(package.Errors).ErrorField);
                Assert.Contains("AgencyORI", package.Errors[0].ErrorDescription);
                Assert.Equal("Validation errors exist for 24A1-00000032-AR", export.ErrorMessage);
                Assert.False(Directory.Exists(arrests));
            }
        }
    }
}
