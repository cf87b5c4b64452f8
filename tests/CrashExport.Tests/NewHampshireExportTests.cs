using System.IO;
using NhJ1Crash;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using Xunit;

namespace CrashExport.Tests
{
    public class NewHampshireExportTests
    {
        private const int Port = 18898;
        private const string Delivery = "<ExportDelivery Type=\"WebService\"><WebServiceSettings><WebServiceUrl>http://127.0.0.1:18898/rms/1.0/J1CrashReportService.svc</WebServiceUrl>" +
            "<DeliverMethod>0</DeliverMethod></WebServiceSettings></ExportDelivery>";

        [Fact]
        public void PendingCrashIsSentToTheJ1ServiceAndItsCrashIdStored()
        {
            using (var sample = new CrashServiceSample("NH"))
            using (new NhJ1CrashService(Port, Path.Combine(sample.Folder, "received")))
            {
                sample.AddCrash("24A1-00000051-AC", "20240502");
                string id = sample.Submit("24A1-00000051-AC");

                sample.RunService("QuaveVik.Zalvero.Rms.Crash.Export.Nh.dll", "NHCRSHEXPT", Delivery, id);

                Assert.Empty(sample.Errors(id).ConvertAll(e => e.VarPortion));
                Assert.Equal(((int)SubmissionStatus.Success).ToString(), sample.Submission(id).TransactionStatus.Trim());
                Assert.Equal("NH000001", sample.Submission(id).StateTransactionID.Trim());
                string xml = File.ReadAllText(Path.Combine(sample.Folder, "received", "NH000001.xml"));
                Assert.Contains("<CaseNumber>24A1-00000051-AC</CaseNumber>", xml);
                Assert.Contains("<CrashDateTime>202405021415</CrashDateTime>", xml);
            }
        }

        /// <summary>The state's error list for a crash it refuses is stored with the failed submission.</summary>
        [Fact]
        public void CrashWithoutItsDateFailsWithTheJ1ErrorList()
        {
            using (var sample = new CrashServiceSample("NH"))
            using (new NhJ1CrashService(Port, Path.Combine(sample.Folder, "received")))
            {
                sample.AddCrash("24A1-00000052-AC", "");
                string id = sample.Submit("24A1-00000052-AC");

                sample.RunService("QuaveVik.Zalvero.Rms.Crash.Export.Nh.dll", "NHCRSHEXPT", Delivery, id);

                Assert.Equal(((int)SubmissionStatus.Failed).ToString(), sample.Submission(id).TransactionStatus.Trim());
                var error = Assert.Single(sample.Errors(id));
                Assert.Equal(((int)SubmissionError.ExportDeliveryError).ToString(), error.ErrorType.Trim());
                Assert.Contains("CrashDateTime is required (yyyyMMddHHmm).", error.VarPortion);
                Assert.Empty(Directory.GetFiles(Path.Combine(sample.Folder, "received")));
            }
        }
    }
}
