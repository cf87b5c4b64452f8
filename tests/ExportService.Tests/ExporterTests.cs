using System;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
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

                Assert.Throws<ArgumentException>(() => exporter.Initialize(sample.Folder, 98));
            }
        }
    }
}
