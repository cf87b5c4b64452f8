using System;
using System.Collections.Generic;
using System.Diagnostics;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.ImportExport.Objects;
using ZalveroRecordObjectsRms;
using CaseType = Coplink_Interface.Enums.CaseType;
using DeliveryMethodType = Coplink_Interface.Enums.DeliveryMethodType;
using SubmissionStatus = Coplink_Interface.Enums.SubmissionStatus;

namespace LInX_Interface.Forms
{
    /// <summary>
    /// The LInX submission records (SUBMIT, SUBMITER, type m_submissionType) and the case records that the rules read,
    /// from the RMS data folder of Settings.RMSPath by case number (key 0 of each case file); dates are yyyyMMdd. A case
    /// is approved when its approval date is set, its time period has elapsed DurationDays after it was created, and it
    /// is prior to the historical end date when its case date is on or before that date.
    /// </summary>
    public partial class frmContainer
    {
        /// <summary>
        /// Raised by StartService when the historical end date is not a yyyyMMdd number.
        /// </summary>
        public class InvalidHistoricalEnddate : ApplicationException
        {
            public InvalidHistoricalEnddate(string message) : base(message)
            {
            }
        }

        private static QuaveVik.Zalvero.Common.QuasaLin RmsInstallation()
        {
            string rmsPath = Properties.Settings.Default.RMSPath;
            return new QuaveVik.Zalvero.Common.QuasaLin(rmsPath.EndsWith("\\") ? rmsPath : rmsPath + "\\");
        }

        /// <summary>
        /// The case record of file whose key 0 is caseNumber, or null when there is none.
        /// </summary>
        private static IZalveroCommonObject ReadCaseRecord(string file, IZalveroCommonObject record, string caseNumber)
        {
            var btrieve = new QuaveVik.Zalvero.Database.Btrieve();
            if (btrieve.OpenDatFile(file + ".ZUR", RmsInstallation().Disk(1), BtrFileMode.AccessReadOnly) != BtrStatus.OK)
            {
                return null;
            }
            btrieve.SetKeyBuffer(0, caseNumber);
            btrieve.NavigateFile(BtrOpCode.GetEqual);
            bool found = btrieve.LastStatus == BtrStatus.OK;
            if (found)
            {
                record.tRecBuffer = btrieve.GetFixedLengthField() + btrieve.GetVariablePortion();
            }
            btrieve.CloseDatFile();
            return found ? record : null;
        }

        private static string CaseField(string file, IZalveroCommonObject record, string caseNumber, string fieldName)
        {
            IZalveroCommonObject found = ReadCaseRecord(file, record, caseNumber);
            return found == null ? null : found.tGetFieldValue(found.tFieldByName(fieldName)).Trim();
        }

        private static bool IsApproved(string file, IZalveroCommonObject record, string caseNumber)
        {
            return !string.IsNullOrEmpty(CaseField(file, record, caseNumber, "ApprovalDate"));
        }

        private bool HasElapsed(string file, IZalveroCommonObject record, string caseNumber)
        {
            string created = CaseField(file, record, caseNumber, "CreatedDate");
            return !string.IsNullOrEmpty(created) && DateTime.Now.Subtract(GetTimestamp(created)).Days >= usrConfiguration1.DurationDays;
        }

        private bool IsPrior(string file, IZalveroCommonObject record, string caseNumber, string dateField)
        {
            int caseDate;
            return int.TryParse(CaseField(file, record, caseNumber, dateField), out caseDate) && caseDate <= HistoricalEndDateValue;
        }

        private static bool IsIncidentExcluded(string caseNumber)
        {
            return ReadCaseRecord("INCIDENT", new recIncident(), caseNumber) is recIncident incident && IsIncidentRecordExcluded(incident);
        }

        private static bool IsArrestExcluded(string caseNumber)
        {
            return ReadCaseRecord("ARREST", new recArrest(), caseNumber) is recArrest arrest && IsArrestRecordExcluded(arrest);
        }

        private static bool IsIncidentApproved(string caseNumber) { return IsApproved("INCIDENT", new Incident(), caseNumber); }
        private static bool IsArrestApproved(string caseNumber) { return IsApproved("ARREST", new Arrest(), caseNumber); }
        private static bool IsCrashApproved(string caseNumber) { return IsApproved("CRASH", new Crash(), caseNumber); }
        private static bool IsActrlApproved(string caseNumber) { return IsApproved("ACTRL", new ACtrl(), caseNumber); }
        private static bool CrashRecordExists(string caseNumber) { return ReadCaseRecord("CRASH", new Crash(), caseNumber) != null; }
        private static bool ActrlRecordExists(string caseNumber) { return ReadCaseRecord("ACTRL", new ACtrl(), caseNumber) != null; }

        private bool HasIncidentTimePeriodElapsed(string caseNumber) { return HasElapsed("INCIDENT", new Incident(), caseNumber); }
        private bool HasArrestTimePeriodElapsed(string caseNumber) { return HasElapsed("ARREST", new Arrest(), caseNumber); }
        private bool HasWarrantTimePeriodElapsed(string caseNumber) { return HasElapsed("WARRANT", new Warrant(), caseNumber); }
        private bool HasCitationTimePeriodElapsed(string caseNumber) { return HasElapsed("CITHEAD", new Cithead(), caseNumber); }
        private bool HasFieldInterviewTimePeriodElapsed(string caseNumber) { return HasElapsed("FI", new FI(), caseNumber); }
        private bool HasRestrainingOrderTimePeriodElapsed(string caseNumber) { return HasElapsed("RESTRAIN", new Restrain(), caseNumber); }
        private bool HasCrashTimePeriodElapsed(string caseNumber) { return HasElapsed("CRASH", new Crash(), caseNumber); }
        private bool HasActrlTimePeriodElapsed(string caseNumber) { return HasElapsed("ACTRL", new ACtrl(), caseNumber); }

        private bool IsIncidentPriorToHistoricalEndDate(string caseNumber) { return IsPrior("INCIDENT", new Incident(), caseNumber, "IncidentDate"); }
        private bool IsArrestPriorToHistoricalEndDate(string caseNumber) { return IsPrior("ARREST", new Arrest(), caseNumber, "ArrestDate"); }
        private bool IsWarrantPriorToHistoricalEndDate(string caseNumber) { return IsPrior("WARRANT", new Warrant(), caseNumber, "CreatedDate"); }
        private bool IsCitationPriorToHistoricalEndDate(string caseNumber) { return IsPrior("CITHEAD", new Cithead(), caseNumber, "CitationDate"); }
        private bool IsFieldInterviewPriorToHistoricalEndDate(string caseNumber) { return IsPrior("FI", new FI(), caseNumber, "InterviewedDate"); }
        private bool IsRestrainingOrderPriorToHistoricalEndDate(string caseNumber) { return IsPrior("RESTRAIN", new Restrain(), caseNumber, "CreatedDate"); }
        private bool IsCrashPriorToHistoricalEndDate(string caseNumber) { return IsPrior("CRASH", new Crash(), caseNumber, "CrashDate"); }
        private bool IsActrlPriorToHistoricalEndDate(string caseNumber) { return IsPrior("ACTRL", new ACtrl(), caseNumber, "AccidentDate"); }

        /// <summary>
        /// Queues an insert submission for each case of file whose case date falls in the window and that has no
        /// pending LInX submission yet. False when a submission could not be written.
        /// </summary>
        private bool CreatePendingSubmissions(string file, IZalveroCommonObject record, string dateField, CaseType caseType, DateTime fromDate, DateTime thruDate)
        {
            int from = Convert.ToInt32(fromDate.ToString("yyyyMMdd"));
            int thru = Convert.ToInt32(thruDate.ToString("yyyyMMdd"));
            var caseNumbers = new List<string>();
            var btrieve = new QuaveVik.Zalvero.Database.Btrieve();
            if (btrieve.OpenDatFile(file + ".ZUR", RmsInstallation().Disk(1), BtrFileMode.AccessReadOnly) != BtrStatus.OK)
            {
                return true;
            }
            btrieve.SetKeyBuffer(0);
            for (btrieve.NavigateFile(BtrOpCode.GetFirst); btrieve.LastStatus == BtrStatus.OK && m_pollingEnabled; btrieve.NavigateFile(BtrOpCode.GetNext))
            {
                record.tRecBuffer = btrieve.GetFixedLengthField() + btrieve.GetVariablePortion();
                int caseDate;
                if (int.TryParse(record.tGetFieldValue(record.tFieldByName(dateField)).Trim(), out caseDate) && caseDate >= from && caseDate <= thru)
                {
                    caseNumbers.Add(record.tGetFieldValue(0).Trim());
                }
            }
            btrieve.CloseDatFile();

            bool created = true;
            var type = (QuaveVik.Zalvero.Common.Enumerations.CaseType)(int)caseType;
            using (var submissions = new SubmissionManager(RmsInstallation()))
            {
                foreach (string caseNumber in caseNumbers)
                {
                    if (string.IsNullOrEmpty(submissions.GetPendingSubmissionRecord(caseNumber, type, LInXSubmissionType).SubmissionId.Trim()))
                    {
                        created &= !string.IsNullOrEmpty(submissions.CreateSubmission(QuaveVik.Zalvero.Common.Enumerations.Submissions.SubmissionStatus.Pending, LInXSubmissionType,
                            QuaveVik.Zalvero.Common.Enumerations.Submissions.TransactionType.Insert, caseNumber, type));
                    }
                }
            }
            return created;
        }

        private bool CreatePendingIncidentSubmissions(DateTime fromDate, DateTime thruDate) { return CreatePendingSubmissions("INCIDENT", new Incident(), "IncidentDate", CaseType.Incident, fromDate, thruDate); }
        private bool CreatePendingArrestSubmissions(DateTime fromDate, DateTime thruDate) { return CreatePendingSubmissions("ARREST", new Arrest(), "ArrestDate", CaseType.Arrest, fromDate, thruDate); }
        private bool CreatePendingWarrantSubmissions(DateTime fromDate, DateTime thruDate) { return CreatePendingSubmissions("WARRANT", new Warrant(), "CreatedDate", CaseType.Warrant, fromDate, thruDate); }
        private bool CreatePendingCitationSubmissions(DateTime fromDate, DateTime thruDate) { return CreatePendingSubmissions("CITHEAD", new Cithead(), "CitationDate", CaseType.Citation, fromDate, thruDate); }
        private bool CreatePendingFieldInterviewSubmissions(DateTime fromDate, DateTime thruDate) { return CreatePendingSubmissions("FI", new FI(), "InterviewedDate", CaseType.FieldInterview, fromDate, thruDate); }
        private bool CreatePendingAccidentSubmissions(DateTime fromDate, DateTime thruDate) { return CreatePendingSubmissions("ACTRL", new ACtrl(), "AccidentDate", CaseType.Accident, fromDate, thruDate); }

        private QuaveVik.Zalvero.Common.Enumerations.Submissions.SubmissionType LInXSubmissionType
        {
            get { return (QuaveVik.Zalvero.Common.Enumerations.Submissions.SubmissionType)Convert.ToInt32(m_submissionType); }
        }

        public void UpdateSubmissionStatus(string submissionId, SubmissionStatus status)
        {
            using (var submissions = new SubmissionManager(RmsInstallation()))
            {
                submissions.UpdateSubmissionStatus(submissionId, ((int)status).ToString());
            }
        }

        /// <summary>
        /// One SUBMITER record per submission, holding its last error.
        /// </summary>
        private void LogErrorToDB(string submissionID, int errorType, string errorMessage)
        {
            try
            {
                using (var errors = new SubmitErDALC(RmsInstallation().DataFilePath("SUBMITER"), " "))
                {
                    SubmitEr record = new SubmitEr();
                    record.tClearRec();
                    record.SubmissionId = submissionID;
                    bool exists = errors.GetEqual(ref record, 0) == BtrStatus.OK;
                    record.SubmissionId = submissionID;
                    record.ErrorType = errorType.ToString();
                    record.VarPortion = errorMessage;
                    if (exists)
                    {
                        errors.Update(ref record);
                    }
                    else
                    {
                        errors.Insert(ref record);
                    }
                }
            }
            catch
            {
                // The log on screen and in the file still carries the message.
            }
        }

        /// <summary>
        /// One polling pass: each pending LInX submission fails once pending over maxPendingDays, else is exported
        /// when it passes the rules and has its required fields; in Migration mode no more than maxObjects cases go
        /// into one zip.
        /// </summary>
        private void PollForCases(int maxPendingDays, int maxObjects, DeliveryMethodType deliveryMethod)
        {
            foreach (Submit submission in PendingSubmissions())
            {
                string submissionId = submission.SubmissionId.Trim();
                if (!m_pollingEnabled || (deliveryMethod == DeliveryMethodType.Migration && maxObjects > 0 && m_zipFileContents.Count >= maxObjects))
                {
                    break;
                }
                if (IsSubmissionOverMaxPendingDays(submission.CreatedDate, submission.CreatedTime, maxPendingDays))
                {
                    UpdateSubmissionStatus(submissionId, SubmissionStatus.Failed);
                    LogMessages(TraceEventType.Error, "Case number " + submission.Casenumber.Trim() + " has been pending too long.", submissionId);
                }
                else if (CheckSubmissionRules(submission.Casenumber.Trim(), submission.CaseType.Trim(), submission.TransactionType.Trim())
                    && CheckRequiredFields(submission.Casenumber.Trim(), submissionId))
                {
                    ExportCase(submission.Casenumber.Trim(), submissionId, string.Empty);
                }
            }
        }

        /// <summary>
        /// Exports the pending LInX submissions of one case, each uploaded on its own.
        /// </summary>
        private void ProcessSingleCase(string caseNumber)
        {
            m_zipFileName = string.Empty;
            foreach (Submit submission in PendingSubmissions())
            {
                if (submission.Casenumber.Trim() == caseNumber.Trim())
                {
                    ExportCase(caseNumber.Trim(), submission.SubmissionId.Trim(), string.Empty);
                }
            }
        }

        private List<Submit> PendingSubmissions()
        {
            var pending = new List<Submit>();
            using (var submits = new SubmitDALC(RmsInstallation().DataFilePath("SUBMIT"), " "))
            {
                Submit record = new Submit();
                for (BtrStatus status = submits.GetFirst(ref record, 0); status == BtrStatus.OK; status = submits.GetNext(ref record, 0))
                {
                    if (record.SubmissionType.Trim() == m_submissionType && record.TransactionStatus.Trim() == ((int)SubmissionStatus.Pending).ToString())
                    {
                        pending.Add(new Submit { tRecBuffer = record.tRecBuffer });
                    }
                }
            }
            return pending;
        }
    }
}
