using System.IO;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using Xunit;

namespace CrashExport.Tests
{
    public class ConnecticutExportTests
    {
        /// <summary>
        /// CTCrash.xslt output that passes CTCrash.xsd leaves the diagram as the one error: a crash without its
        /// diagram is not delivered, and the submission fails with that error stored.
        /// </summary>
        [Fact]
        public void CrashWithoutItsDiagramFailsWithTheConnecticutErrorList()
        {
            using (var sample = new CrashServiceSample("CT"))
            {
                string outbox = Path.Combine(sample.Folder, "outbox");
                sample.AddCrash("24A1-00000031-AC", "20240502");
                string id = sample.Submit("24A1-00000031-AC");

                sample.RunService("QuaveVik.Zalvero.Rms.Crash.Export.Ct.dll", "CTCRSHEXPT", CrashServiceSample.FileDelivery(outbox), id);

                Assert.Equal(((int)SubmissionStatus.Failed).ToString(), sample.Submission(id).TransactionStatus.Trim());
                var error = Assert.Single(sample.Errors(id));
                Assert.Equal(((int)SubmissionError.ExportPluginError).ToString(), error.ErrorType.Trim());
                Assert.Contains("Crash Diagram is missing or invalid.", error.VarPortion);
                Assert.False(Directory.Exists(outbox));
            }
        }
    }
}
