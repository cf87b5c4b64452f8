using System;
using System.IO;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.Sample;
using Xunit;

namespace ImportExport.Tests
{
    /// <summary>
    /// A sample installation with empty SUBMIT and SUBMITER files, made through SampleBuilder's CreateFile
    /// (the DALCs' CreateFile) with the keys that SubmitDALC.GetList and SubmitErDALC.GetList read.
    /// </summary>
    internal sealed class SubmitSample : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "sample-" + Guid.NewGuid().ToString("N"));
        public readonly QuasaLin QuasaLin;

        public SubmitSample()
        {
            SampleBuilder.Build(Folder);
            QuasaLin = new QuasaLin(Folder);
            SampleBuilder.CreateFile(QuasaLin.DataFilePath("SUBMIT"), typeof(Submit), typeof(SubmitDALC), new[] { "SubmissionId",
                "SubmissionType+TransactionStatus+ReadyDate+ReadyTime*", "SubmissionDate+SubmissionTime*", "CreatedDate+CreatedTime*",
                "Casenumber+CaseType+SubmissionType+TransactionType*", "Troop+Barracks+SubmissionType+TransactionStatus*",
                "Troop+Barracks+CreatedDate+CreatedTime*", "StateTransactionID*", "ModifiedDate+ModifiedTime*" });
            SampleBuilder.CreateFile(QuasaLin.DataFilePath("SUBMITER"), typeof(SubmitEr), typeof(SubmitErDALC),
                new[] { "SubmissionId*", "SubmissionId+ErrorType*" });
        }

        public void Dispose()
        {
            Directory.Delete(Folder, true);
        }
    }

    public class SubmissionManagerTests
    {
        private static string Status(SubmissionManager manager, string id)
        {
            return manager.GetSubmissionRecord(id).TransactionStatus;
        }

        [Fact]
        public void SubmissionIsCreatedRetriedFailedAndSucceeded()
        {
            using (var sample = new SubmitSample())
            using (var manager = new SubmissionManager(sample.QuasaLin, SubmissionType.Ibr))
            {
                string id = manager.CreateSubmission(SubmissionStatus.Pending, SubmissionType.Ibr, TransactionType.Insert, "2020000123", CaseType.Arrest);
                Assert.NotEqual("", id);
                Assert.Equal(id, manager.GetPendingSubmissionRecord("2020000123", CaseType.Arrest, SubmissionType.Ibr).SubmissionId.Trim());

                // A retry due a minute ago is handed out once and then marked as being processed.
                DateTime due = DateTime.Now.AddMinutes(-1);
                string retry = null;
                Assert.True(manager.SetRetrySubmission(id, DateTimeHelper.ConvertToZalveroTime(due), DateTimeHelper.ConvertToZalveroDate(due), ref retry));
                Assert.Equal("1", retry);
                Assert.Equal(id, Assert.Single(manager.GetRetrySubmissions()).SubmissionId.Trim());
                Assert.Equal(((int)SubmissionStatus.Processing).ToString(), Status(manager, id));
                Assert.Empty(manager.GetRetrySubmissions());

                Assert.True(manager.FailSubmission(id, "Connection refused", SubmissionError.Connection));
                Submit failed = manager.GetSubmissionRecord(id);
                Assert.Equal(((int)SubmissionStatus.Failed).ToString(), failed.TransactionStatus);
                Assert.Equal("", failed.SubmissionDate);
                using (var errors = new SubmitErDALC(sample.QuasaLin.DataFilePath("SUBMITER")))
                {
                    SubmitEr error = Assert.Single(errors.GetList(new SubmitEr { SubmissionId = id }, 0));
                    Assert.Equal(((int)SubmissionError.Connection).ToString(), error.ErrorType.Trim());
                    Assert.Equal("Connection refused", error.VarPortion);
                }

                Assert.True(manager.SucceedSubmission(id, "ST-42"));
                Submit done = manager.GetSubmissionRecord(id);
                Assert.Equal(((int)SubmissionStatus.Success).ToString(), done.TransactionStatus);
                Assert.Equal("ST-42", done.StateTransactionID);
                Assert.NotEqual("", done.SubmissionDate);
            }
        }

        [Fact]
        public void RetriesWaitForTheirReadyTimeAndStopAtTheLimit()
        {
            using (var sample = new SubmitSample())
            using (var manager = new SubmissionManager(sample.QuasaLin, SubmissionType.Ibr))
            {
                string id = manager.CreateSubmission(SubmissionStatus.Failed, SubmissionType.Ibr, TransactionType.Insert, "2020000124", CaseType.Arrest);
                DateTime later = DateTime.Now.AddHours(1);
                string retry = null;
                Assert.True(manager.SetRetrySubmission(id, DateTimeHelper.ConvertToZalveroTime(later), DateTimeHelper.ConvertToZalveroDate(later), ref retry));
                Assert.Empty(manager.GetRetrySubmissions());

                // The ninth attempt is the last one: a tenth leaves the record waiting with its count.
                for (int attempt = 2; attempt <= 9; attempt++)
                {
                    Assert.True(manager.SetRetrySubmission(id, "", "", ref retry));
                }
                Assert.Equal("9", retry);
                Assert.False(manager.SetRetrySubmission(id, "", "", ref retry));
                Assert.Null(retry);
                Assert.Equal("9", manager.GetSubmissionRecord(id).RetryAttempts);
                Assert.Equal(((int)SubmissionStatus.WaitingResubmit).ToString(), Status(manager, id));
            }
        }
    }
}
