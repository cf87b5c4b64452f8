using Microsoft.VisualBasic;
using Xunit;

namespace CrashExport.Tests
{
    /// <summary>167's COM CrashExporter as the VB6 crash screens use it: created by ProgId, the plug-in chosen by the department's state.</summary>
    public class RmsCrashExporterTests
    {
        private static dynamic CreateExporter(CrashServiceSample sample)
        {
            dynamic exporter = Interaction.CreateObject("QuaveVik.Zalvero.Rms.Crash.Exporter.CrashExporter");
            exporter.Initialize(sample.Folder + "/");
            return exporter;
        }

        [Fact]
        public void CaseExportDataIsTheStateXml()
        {
            using (var sample = new CrashServiceSample("VT"))
            {
                sample.AddVtAccident("24A1-00000081-AC", "20240502");

                string[] data = CreateExporter(sample).GetCaseExportData("24A1-00000081-AC");

                Assert.Contains("<ReportNumber>24A1-00000081-AC</ReportNumber>", string.Join("\n", data));
            }
        }

        [Fact]
        public void CaseExportErrorsListTheStateValidationErrors()
        {
            using (var sample = new CrashServiceSample("VT"))
            {
                sample.AddVtAccident("24A1-00000082-AC", "");

                string[] errors = CreateExporter(sample).GetCaseExportErrors("24A1-00000082-AC");

                Assert.Equal("CrashHeader : Unit  - Crash date is required.", Assert.Single(errors));
            }
        }
    }
}
