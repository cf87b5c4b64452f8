using System.IO;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.ImportExport.Objects;
using Xunit;

namespace ExportPlugins.Tests
{
    /// <summary>116: an arrest offense's complaint (by its SIN) as a waiting PELDEVEX submission, exported to J-One XML and delivered to a folder.</summary>
    public class PeldevexComplaintTests
    {
        private static IExport Load(Sample sample)
        {
            sample.SetDepart("NH", "N");
            sample.AddArrestFiles();
            sample.AddFile<OffensEx, OffensExDALC>("OFFENSEX", "CaseNum+Seq", "OffenseGUID*", "SmartCode*", "SIN*", "FinalPrintDate+FinalPrintTime*", "CaseType+CaseNum+Seq*", "CaseType+SIN*");
            sample.AddFile<OffenQst, OffenQstDALC>("OFFENQST", "Casenumber+OffenseSeq*");
            sample.AddFile<RelatOff, RelatOffDALC>("RELATOFF", "Casenum+Seq", "OffenseGUID*", "CourtComplaintCode+SmartCode*");
            sample.AddFile<ChapSec, ChapSecDALC>("CHAPSEC", "CourtCode+Chapter+Section+Seq+SmartCode", "CourtCode*", "Chapter+Section+Seq*", "ModifiedDate+ModifiedTime*", "SmartCode*");
            using (var dalc = new ChapSecDALC(sample.Environment.DataFilePath("CHAPSEC")))
            {
                var law = new ChapSec { Chapter = "625", Section = "1", Seq = "1", SmartCode = "625:1" };
                Assert.Equal(BtrStatus.Ok, dalc.Insert(ref law));
            }
            using (SettingsManager settings = new SettingsManager(sample.Environment))
            {
                settings.SaveSetting("PELDEVEXComOn", "Y20240101");
            }
            ExportServiceRun.InstallFiles(sample, "NH/PELDEVEXComplaint");
            // As the service's GetPluginDeliveryMethod reads it from the EXPDELIVRY setting.
            ExportDeliveryMethod method = new ExportDeliveryMethod { Type = ExportDeliveryType.FileDelivery, Settings = new FileSettings { ServerFolder = Path.Combine(sample.Folder, "out") } };
            return ExportServiceRun.Load(sample, "QuaveVik.Zalvero.Export.PeldevexComplaint.Plugin", method);
        }

        private static void AddArrestOffense(Sample sample, string number, string date, string sin, string smartCode)
        {
            using (var dalc = new ArrestDALC(sample.Environment.DataFilePath("ARREST")))
            {
                var arrest = new Arrest { ArrestNum = number, Troop = "SPD", Barracks = "001", ArrestDate = date, ReportedDate = date, TypeOfArrest = "O" };
                Assert.Equal(BtrStatus.Ok, dalc.Insert(ref arrest));
            }
            using (var dalc = new OffenseDALC(sample.Environment.DataFilePath("OFFENSE")))
            {
                var offense = new Offense { Casenum = number, Seq = "1" };
                Assert.Equal(BtrStatus.Ok, dalc.Insert(ref offense));
            }
            using (var dalc = new OffensExDALC(sample.Environment.DataFilePath("OFFENSEX")))
            {
                var offense = new OffensEx { CaseNum = number, Seq = "1", SIN = sin, SmartCode = smartCode, OffenseGUID = sin };
                Assert.Equal(BtrStatus.Ok, dalc.Insert(ref offense));
            }
        }

        [Fact]
        public void WaitingComplaintIsExportedDeliveredAndMarkedSuccessful()
        {
            using (var sample = new Sample())
            {
                IExport export = Load(sample);
                AddArrestOffense(sample, "24A1-00000031-AR", "20240601", "S24000031", "625:1");
                string id = ExportServiceRun.AddSubmission(sample, export, "S24000031", CaseType.Arrest);

                DeliveryPackage package;
                Submit done = ExportServiceRun.Process(sample, export, id, out package);

                Assert.Empty(package.Errors);
                Assert.Equal(((int)export.SuccessStatus).ToString(), done.TransactionStatus);
                string xml = File.ReadAllText(Path.Combine(sample.Folder, "out", "S24000031.xml"));
                Assert.Contains("<CaseNumber>24A1-00000031-AR</CaseNumber>", xml);
                Assert.Contains("<Complaint>S24000031</Complaint>", xml);
                Assert.Contains("<Date>20240601</Date>", xml);
            }
        }

        [Fact]
        public void ComplaintWithUnknownSmartCodeFailsWithItsError()
        {
            using (var sample = new Sample())
            {
                IExport export = Load(sample);
                AddArrestOffense(sample, "24A1-00000032-AR", "20240602", "S24000032", "999:9");
                string id = ExportServiceRun.AddSubmission(sample, export, "S24000032", CaseType.Arrest);

                DeliveryPackage package;
                Submit failed = ExportServiceRun.Process(sample, export, id, out package);

                Assert.Equal(((int)SubmissionStatus.Failed).ToString(), failed.TransactionStatus);
                Assert.Equal("SmartCode 999:9 not found in state laws.", Assert.Single(package.Errors).ErrorDescription);
                Assert.Equal("SmartCode 999:9 not found in state laws.", Assert.Single(export.GetErrors("S24000032")).ErrorDescription);
            }
        }
    }
}
