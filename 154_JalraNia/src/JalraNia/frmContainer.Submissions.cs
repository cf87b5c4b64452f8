using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.ImportExport.Objects;

namespace JalraNia
{
    /// <summary>
    /// The submission records (SUBMIT, SUBMITER) and the case records that the submission rules read. Cases
    /// are read from the RMS data folder of My.Settings.RMSPath by case number (key 0 of each case file); dates
    /// are yyyyMMdd. A case counts as approved when its approval date is set, and its time period has elapsed
    /// DurationDays after it was created.
    /// </summary>
    public partial class frmContainer
    {
        private static readonly string ZenretorSubmissionType = ((int)QuaveVik.Zalvero.Common.Enumerations.Submissions.SubmissionType.Zenretor).ToString();

        private static QuaveVik.Zalvero.Common.QuasaLin RmsInstallation()
        {
            string rmsPath = My.MySettings.Default.RMSPath;
            return new QuaveVik.Zalvero.Common.QuasaLin(rmsPath.EndsWith("\\") ? rmsPath : rmsPath + "\\");
        }

        /// <summary>
        /// The value of fieldName in the record of file whose key 0 is caseNumber, or null when there is none.
        /// </summary>
        private static string CaseField(string file, IZalveroCommonObject record, string caseNumber, string fieldName)
        {
            var btrieve = new QuaveVik.Zalvero.Database.Btrieve();
            if (btrieve.OpenDatFile(file + ".ZUR", RmsInstallation().Disk(1), BtrFileMode.AccessReadOnly) != BtrStatus.OK)
            {
                return null;
            }
            btrieve.SetKeyBuffer(0, caseNumber);
            btrieve.NavigateFile(BtrOpCode.GetEqual);
            string value = null;
            if (btrieve.LastStatus == BtrStatus.OK)
            {
                record.tRecBuffer = btrieve.GetFixedLengthField() + btrieve.GetVariablePortion();
                value = fieldName == null ? string.Empty : record.tGetFieldValue(record.tFieldByName(fieldName)).Trim();
            }
            btrieve.CloseDatFile();
            return value;
        }

        private bool HasElapsed(string file, IZalveroCommonObject record, string caseNumber)
        {
            string created = CaseField(file, record, caseNumber, "CreatedDate");
            return !string.IsNullOrEmpty(created) && DateTime.Now.Subtract(GetTimestamp(created, "0000")).Days >= usrConfiguration1.DurationDays;
        }

        private static bool IsIncidentApproved(string caseNumber) { return !string.IsNullOrEmpty(CaseField("INCIDENT", new Incident(), caseNumber, "ApprovalDate")); }
        private static bool IsArrestApproved(string caseNumber) { return !string.IsNullOrEmpty(CaseField("ARREST", new Arrest(), caseNumber, "ApprovalDate")); }
        private bool HasIncidentTimePeriodElapsed(string caseNumber) { return HasElapsed("INCIDENT", new Incident(), caseNumber); }
        private bool HasArrestTimePeriodElapsed(string caseNumber) { return HasElapsed("ARREST", new Arrest(), caseNumber); }

        // The required-field checks name the case file whose record of the case is missing.
        private static string CheckIncidentFields(string caseNumber) { return CaseField("INCIDENT", new Incident(), caseNumber, null) == null ? "INCIDENT" : ""; }
        private static string CheckArrestFields(string caseNumber) { return CaseField("ARREST", new Arrest(), caseNumber, null) == null ? "ARREST" : ""; }

        /// <summary>
        /// The case's first offense (OFFENSE, key 0 Casenum+Seq) must be there with its IBR code.
        /// </summary>
        private static string CheckOffenseFields(string caseNumber)
        {
            try
            {
                using (var offenses = new OffenseDALC(RmsInstallation().DataFilePath("OFFENSE"), " ", true, BtrFileMode.ReadRegardlessOfLock))
                {
                    var offense = new Offense { Casenum = caseNumber };
                    bool found = offenses.GetGreaterOrEqual(ref offense) == BtrStatus.OK && offense.Casenum.Trim() == caseNumber.Trim();
                    return found && offense.IBRcode.Trim() != "" ? "" : "OFFENSE.IBRCODE";
                }
            }
            catch (Exception)
            {
                return "OFFENSE.IBRCODE";
            }
        }

        private static void UpdateSubmissionStatus(string submissionId, int status)
        {
            using (var submissions = new SubmissionManager(RmsInstallation()))
            {
                submissions.UpdateSubmissionStatus(submissionId, status.ToString());
            }
        }

        /// <summary>
        /// One SUBMITER record per submission, holding its last error.
        /// </summary>
        private static void LogErrorToDB(string submissionID, int errorType, string errorMessage)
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
        /// The pending ZENRETOR submissions of SUBMIT, of caseNumber only when one is given.
        /// </summary>
        internal static List<Submit> PendingSubmissions(string caseNumber)
        {
            var pending = new List<Submit>();
            using (var submits = new SubmitDALC(RmsInstallation().DataFilePath("SUBMIT"), " "))
            {
                Submit record = new Submit();
                for (BtrStatus status = submits.GetFirst(ref record, 0); status == BtrStatus.OK; status = submits.GetNext(ref record, 0))
                {
                    if (record.SubmissionType.Trim() == ZenretorSubmissionType && record.TransactionStatus.Trim() == ((int)SubmissionStatus.Pending).ToString()
                        && (string.IsNullOrEmpty(caseNumber) || record.Casenumber.Trim() == caseNumber.Trim()))
                    {
                        pending.Add(new Submit { tRecBuffer = record.tRecBuffer });
                    }
                }
            }
            return pending;
        }

        /// <summary>
        /// With a case number (the Web Services window), exports that case's pending submission once. Without,
        /// polls while the service runs: inside the start/end window it exports each pending ZENRETOR submission
        /// that passes the rules and has its required fields, then waits PollingInterval minutes.
        /// </summary>
        private void ProcessSubmission(string caseNumber)
        {
            try
            {
                do
                {
                    if (!string.IsNullOrEmpty(caseNumber.Trim()) || IsDateBetween(Convert.ToDateTime(usrConfiguration1.StartTime), Convert.ToDateTime(usrConfiguration1.EndTime), DateTime.Now))
                    {
                        foreach (Submit submission in PendingSubmissions(caseNumber.Trim()))
                        {
                            string submissionId = submission.SubmissionId.Trim();
                            string transactionType = submission.TransactionType.Trim();
                            if (!m_pollingEnabled)
                            {
                                break;
                            }
                            if (CheckSubmissionRules(submission.Casenumber.Trim(), transactionType) && CheckRequiredFields(submission.Casenumber.Trim(), submissionId, transactionType))
                            {
                                ExportCase(submission.Casenumber.Trim(), submissionId, string.Empty);
                            }
                        }
                    }

                    if (!string.IsNullOrEmpty(caseNumber.Trim()) || !m_pollingEnabled || usrConfiguration1.PollingInterval <= 0)
                    {
                        break;
                    }
                    LogMessages(TraceEventType.Verbose, "Waiting " + usrConfiguration1.PollingInterval.ToString() + " minutes ...");
                    Wait(Convert.ToDouble(usrConfiguration1.PollingInterval) * 60000);
                }
                while (m_pollingEnabled);
            }
            catch (Exception ex)
            {
                LogMessages(TraceEventType.Error, "Error in frmContainer:ProcessSubmission() - " + ex.ToString());
            }

            Thread.Sleep(1);
            Application.DoEvents();
        }
    }

    public partial class usrZENRETORWebServices
    {
        private static bool PendingSubmissionExists(string caseNumber)
        {
            return frmContainer.PendingSubmissions(caseNumber).Count > 0;
        }
    }
}
