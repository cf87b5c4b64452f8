using System.IO;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using Xunit;

namespace CrashExport.Tests
{
    public class MaineExportTests
    {
        [Fact]
        public void PendingCrashIsExportedAsMaineXmlAndDeliveredToTheFolder()
        {
            using (var sample = new CrashServiceSample("ME"))
            {
                string outbox = Path.Combine(sample.Folder, "outbox");
                sample.AddCrash("24A1-00000021-AC", "20240502");
                string id = sample.Submit("24A1-00000021-AC");

                sample.RunService("QuaveVik.Zalvero.Rms.Crash.Export.Me.dll", "MECRSHEXPT", CrashServiceSample.FileDelivery(outbox), id);

                Assert.Empty(sample.Errors(id).ConvertAll(e => e.VarPortion));
                Assert.Equal(((int)SubmissionStatus.Success).ToString(), sample.Submission(id).TransactionStatus.Trim());
                string xml = File.ReadAllText(Path.Combine(outbox, "24A1-00000021-AC.xml"));
                Assert.Contains("<CrashReportNumber>24A1-00000021-AC</CrashReportNumber>", xml);
                Assert.Contains("<CrashDate>20240502</CrashDate>", xml);
                Assert.Contains("<LastName>WALKER</LastName>", xml);
            }
        }

        [Fact]
        public void CrashWithoutItsDateFailsWithTheMaineErrorList()
        {
            using (var sample = new CrashServiceSample("ME"))
            {
                string outbox = Path.Combine(sample.Folder, "outbox");
                sample.AddCrash("24A1-00000022-AC", "");
                string id = sample.Submit("24A1-00000022-AC");

                sample.RunService("QuaveVik.Zalvero.Rms.Crash.Export.Me.dll", "MECRSHEXPT", CrashServiceSample.FileDelivery(outbox), id);

                Assert.Equal(((int)SubmissionStatus.Failed).ToString(), sample.Submission(id).TransactionStatus.Trim());
                var error = Assert.Single(sample.Errors(id));
                Assert.Equal(((int)SubmissionError.ExportPluginError).ToString(), error.ErrorType.Trim());
                Assert.Contains("Crash date is required.", error.VarPortion);
                Assert.False(Directory.Exists(outbox));
            }
        }
    }
}
