using System;
using System.IO;
using ExportPlugins.Tests;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.ImportExport.Objects;
using Xunit;

namespace ExportService.Tests
{
    /// <summary>
    /// 122's COM Exporter as the VB6 screens use it: Initialize with the RMS folder and a submission type picks the
    /// export plug-in by the agency's state and initializes it; with no plug-in for the state the case calls answer empty.
    /// </summary>
    public class ExporterTests
    {
        [Fact]
        public void PluginIsPickedByTheAgencyState()
        {
            using (Sample sample = new Sample())
            using (QuaveVik.Zalvero.Exporter.Exporter exporter = new QuaveVik.Zalvero.Exporter.Exporter())
            {
                // The sample agency is in PA, which has no state plug-in.
                exporter.Initialize(sample.Folder, (int)SubmissionType.ECitation);
                Assert.False(exporter.StateValidationImplemented);
                Assert.Empty(exporter.GetCaseExportErrors("2026000123"));
                Assert.Empty(exporter.GetCaseExportData("2026000123"));
                Assert.False(exporter.DeliverPackage("2026000123"));

                // In NH an eCitation goes to the PELDEVEX citation plug-in, which is initialized on the sample.
                sample.Environment.Depart.State = "NH";
                sample.Environment.SaveDepartFile();
                Exception error = Record.Exception(() => exporter.Initialize(sample.Folder, (int)SubmissionType.ECitation));
                Assert.True(error == null ? exporter.StateValidationImplemented : error.StackTrace.Contains("PeldevexCitation.Plugin.Main.Initialize"), error?.ToString());

                // Initialized again for a submission type NH has no plug-in for, the citation plug-in is not kept.
                exporter.Initialize(sample.Folder, (int)SubmissionType.MatrixPointe);
                Assert.False(exporter.StateValidationImplemented);
                Assert.Empty(exporter.GetCaseExportErrors("2026000123"));

                Assert.Throws<ArgumentException>(() => exporter.Initialize(sample.Folder, 98));
            }
        }

        [Fact]
        public void CaseErrorsAreReturnedAndItsExportRaisesNoException()
        {
            using (Sample sample = new Sample())
            using (QuaveVik.Zalvero.Exporter.Exporter exporter = new QuaveVik.Zalvero.Exporter.Exporter())
            {
                // An NH arrest offense (SIN) whose SmartCode is in no state law, waiting as a PELDEVEX complaint (116).
                sample.SetDepart("NH", "N");
                sample.AddArrestFiles();
                sample.AddFile<OffensEx, OffensExDALC>("OFFENSEX", "CaseNum+Seq", "OffenseGUID*", "SmartCode*", "SIN*", "FinalPrintDate+FinalPrintTime*", "CaseType+CaseNum+Seq*", "CaseType+SIN*");
                sample.AddFile<OffenQst, OffenQstDALC>("OFFENQST", "Casenumber+OffenseSeq*");
                sample.AddFile<RelatOff, RelatOffDALC>("RELATOFF", "Casenum+Seq", "OffenseGUID*", "CourtComplaintCode+SmartCode*");
                sample.AddFile<ChapSec, ChapSecDALC>("CHAPSEC", "CourtCode+Chapter+Section+Seq+SmartCode", "CourtCode*", "Chapter+Section+Seq*", "ModifiedDate+ModifiedTime*", "SmartCode*");
                using (var arrests = new ArrestDALC(sample.Environment.DataFilePath("ARREST")))
                using (var offenses = new OffenseDALC(sample.Environment.DataFilePath("OFFENSE")))
                using (var offensesEx = new OffensExDALC(sample.Environment.DataFilePath("OFFENSEX")))
                using (var settings = new SettingsManager(sample.Environment))
                using (var submissions = new SubmissionManager(sample.Environment))
                {
                    var arrest = new Arrest { ArrestNum = "24A1-00000032-AR", Troop = "SPD", Barracks = "001", ArrestDate = "20240602", ReportedDate = "20240602", TypeOfArrest = "O" };
                    Assert.Equal(BtrStatus.Ok, arrests.Insert(ref arrest));
                    var offense = new Offense { Casenum = "24A1-00000032-AR", Seq = "1" };
                    Assert.Equal(BtrStatus.Ok, offenses.Insert(ref offense));
                    var offenseEx = new OffensEx { CaseNum = "24A1-00000032-AR", Seq = "1", SIN = "S24000032", SmartCode = "999:9", OffenseGUID = "S24000032" };
                    Assert.Equal(BtrStatus.Ok, offensesEx.Insert(ref offenseEx));
                    settings.SaveSetting("PELDEVEXComOn", "Y20240101");
                    submissions.CreateSubmission(SubmissionStatus.Waiting, SubmissionType.PELDEVEXComplaint, TransactionType.Insert, "S24000032", CaseType.Arrest);
                }
                string folder = Path.Combine(sample.Environment.CmnFilesPath, "DotNet", "Exporter", "NH", "PELDEVEXComplaint");
                Directory.CreateDirectory(folder);
                foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DotNet", "Exporter", "NH", "PELDEVEXComplaint")))
                {
                    File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
                }

                exporter.Initialize(sample.Folder, (int)SubmissionType.PELDEVEXComplaint);

                Assert.Equal(new[] { "SmartCode 999:9 not found in state laws." }, exporter.GetCaseExportErrors("S24000032"));
                // The export fails on the same error and raises the plug-in's SendNotification, which 122 joins.
                Assert.NotEmpty(exporter.GetCaseExportData("S24000032"));
            }
        }
    }
}
