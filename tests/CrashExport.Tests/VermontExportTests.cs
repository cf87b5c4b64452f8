using System.IO;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using Xunit;

namespace CrashExport.Tests
{
    public class VermontExportTests
    {
        [Fact]
        public void PendingAccidentIsExportedAsGarnonorXmlAndDeliveredToTheFolder()
        {
            using (var sample = new CrashServiceSample("VT"))
            {
                string outbox = Path.Combine(sample.Folder, "outbox");
                sample.AddVtAccident("24A1-00000061-AC", "20240502");
                string id = sample.Submit("24A1-00000061-AC");

                sample.RunService("QuaveVik.Zalvero.Rms.Crash.Export.Vt.dll", "VTCRSHEXPT", CrashServiceSample.FileDelivery(outbox), id);

                Assert.Empty(sample.Errors(id).ConvertAll(e => e.VarPortion));
                Assert.Equal(((int)SubmissionStatus.Success).ToString(), sample.Submission(id).TransactionStatus.Trim());
                string xml = File.ReadAllText(Path.Combine(outbox, "24A1-00000061-AC.xml"));
                Assert.Contains("<ReportNumber>24A1-00000061-AC</ReportNumber>", xml);
                Assert.Contains("<CrashDate>2024-05-02</CrashDate>", xml);
                Assert.Contains("<Units><UnitId>1</UnitId><Persons><LastName>DRIVER</LastName>", xml);
                Assert.Contains("<LastName>WALKER</LastName>", xml);
            }
        }

        [Fact]
        public void AccidentWithoutItsDateFailsWithTheGarnonorErrorList()
        {
            using (var sample = new CrashServiceSample("VT"))
            {
                string outbox = Path.Combine(sample.Folder, "outbox");
                sample.AddVtAccident("24A1-00000062-AC", "");
                string id = sample.Submit("24A1-00000062-AC");

                sample.RunService("QuaveVik.Zalvero.Rms.Crash.Export.Vt.dll", "VTCRSHEXPT", CrashServiceSample.FileDelivery(outbox), id);

                Assert.Equal(((int)SubmissionStatus.Failed).ToString(), sample.Submission(id).TransactionStatus.Trim());
                var error = Assert.Single(sample.Errors(id));
                Assert.Equal(((int)SubmissionError.ExportPluginError).ToString(), error.ErrorType.Trim());
                Assert.Contains("Crash date is required.", error.VarPortion);
                Assert.False(Directory.Exists(outbox));
            }
        }
    }
}
