using System.IO;
using System.Linq;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.ImportExport.Objects;
using Xunit;

namespace ExportPlugins.Tests
{
    /// <summary>155: an eCitation as a waiting PELDEVEX submission, exported (ExportWithSubmit) to J-One XML and delivered to its DestinationPath.</summary>
    public class PeldevexCitationTests
    {
        private static IExport Load(Sample sample, int retentionHours = 0)
        {
            sample.SetDepart("NH", "Y");
            sample.AddCaseFiles();
            sample.AddReportFiles();
            sample.AddFile<Cithead, CitheadDALC>("CITHEAD", "CitationNum", "OfficerID*", "OperatorSSN*", "CitationDate*", "ArrestNum*", "OperatorLastName*", "Troop+Barracks+CitationDate*", "OwnerLastName*", "AccidentNum*", "InspectionNum*");
            sample.AddFile<CitHdExt, CitHdExtDALC>("CITHDEXT", "CitationNum", "IncidentNum*");
            sample.AddFile<CitDet, CitDetDALC>("CITDET", "CitationNum+Seq");
            sample.AddFile<OffensEx, OffensExDALC>("OFFENSEX", "CaseNum+Seq", "OffenseGUID*", "SmartCode*", "SIN*", "FinalPrintDate+FinalPrintTime*", "CaseType+CaseNum+Seq*", "CaseType+SIN*");
            string xml = "<ExportServicePluginSettings pluginId=\"NHJ1CITEXP\"><Common><DeliveryType>FileDelivery</DeliveryType><TimeDelayAfterInsert>0</TimeDelayAfterInsert>"
                + "<TimeDelayAfterUpdate>0</TimeDelayAfterUpdate></Common><Dynamic><DestinationPath Type=\"System.String\">" + Path.Combine(sample.Folder, "out") + "</DestinationPath>"
                + "<RequiredRetentionHours Type=\"System.Int32\">" + retentionHours + "</RequiredRetentionHours><RequireManualCitationReadiness Type=\"System.Boolean\">false</RequireManualCitationReadiness>"
                + "<SendOnlyApprovedCitations Type=\"System.Boolean\">false</SendOnlyApprovedCitations></Dynamic></ExportServicePluginSettings>";
            using (SettingsManager settings = new SettingsManager(sample.Environment))
            {
                settings.SaveSetting("PELDEVEXCitOn", "Y20240101");
                settings.SaveSetting("NHJ1CITEXP", xml, "RMS", "#AGENCY", "#CURRENT AGENCY#", true);
            }
            ExportServiceRun.InstallFiles(sample, "NH/ECitation");
            return ExportServiceRun.Load(sample, "QuaveVik.Zalvero.Export.PeldevexCitation.Plugin", new ExportDeliveryMethod());
        }

        private static void AddCitation(Sample sample, string number, string date)
        {
            using (var dalc = new CitheadDALC(sample.Environment.DataFilePath("CITHEAD")))
            {
                var cithead = new Cithead { CitationNum = number, Troop = "SPD", Barracks = "001", CitationDate = date, CallNum = "2024-000456", CitationAction = "W" };
                Assert.Equal(BtrStatus.Ok, dalc.Insert(ref cithead));
            }
        }

        [Fact]
        public void WaitingECitationIsExportedDeliveredAndMarkedSuccessful()
        {
            using (var sample = new Sample())
            {
                IExport export = Load(sample);
                AddCitation(sample, "24A1-00000051-CN", "20240704");
                string id = ExportServiceRun.AddSubmission(sample, export, "24A1-00000051-CN", CaseType.ECitation);

                DeliveryPackage package;
                Submit done = ExportServiceRun.Process(sample, export, id, out package);

                Assert.Empty(package.Errors);
                Assert.Equal(((int)export.SuccessStatus).ToString(), done.TransactionStatus);
                string xml = File.ReadAllText(Path.Combine(sample.Folder, "out", "24A1-00000051-CN.xml"));
                Assert.Contains("<CaseNumber>24A1-00000051-CN</CaseNumber>", xml);
                Assert.Contains("<Date>20240704</Date>", xml);
            }
        }

        /// <summary>A citation made ready just now is held back as Pending while its retention hours run.</summary>
        [Fact]
        public void CitationIsHeldUntilItsRetentionHoursHavePassed()
        {
            using (var sample = new Sample())
            {
                IExport export = Load(sample, 7);
                AddCitation(sample, "24A1-00000053-CN", "20240704");
                string id = ExportServiceRun.AddSubmission(sample, export, "24A1-00000053-CN", CaseType.ECitation);
                Submit submit;
                using (SubmissionManager manager = new SubmissionManager(sample.Environment))
                {
                    submit = manager.GetSubmissionRecord(id);
                }
                submit.AutoTrimFields = true;
                submit.ReadyDate = QuaveVik.Zalvero.Common.DateTimeHelper.ConvertToZalveroDate(System.DateTime.Now);
                submit.ReadyTime = QuaveVik.Zalvero.Common.DateTimeHelper.ConvertToZalveroTime(System.DateTime.Now);

                SubmissionStatus status = SubmissionStatus.Processing;
                DeliveryPackage package = export.ExportWithSubmit(submit, ref status);

                Assert.Equal(SubmissionStatus.Pending, status);
                Assert.Null(package.Data);
            }
        }

        [Fact]
        public void CitationDatedBeforeActivationFailsWithItsError()
        {
            using (var sample = new Sample())
            {
                IExport export = Load(sample);
                AddCitation(sample, "23A1-00000052-CN", "20231231");
                string id = ExportServiceRun.AddSubmission(sample, export, "23A1-00000052-CN", CaseType.ECitation);

                DeliveryPackage package;
                Submit failed = ExportServiceRun.Process(sample, export, id, out package);

                Assert.Equal(((int)SubmissionStatus.Failed).ToString(), failed.TransactionStatus);
                Assert.StartsWith("Case 23A1-00000052-CN dated 12/31/2023 is not valid for submission", Assert.Single(package.Errors).ErrorDescription);
                Assert.False(Directory.Exists(Path.Combine(sample.Folder, "out")));
            }
        }
    }
}
