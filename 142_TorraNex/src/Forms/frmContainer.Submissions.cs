using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.ImportExport.Objects;
using CaseType = Coplink_Interface.Enums.CaseType;
using SubmissionStatus = Coplink_Interface.Enums.SubmissionStatus;

namespace TorraNex.Forms
{
    /// <summary>
    /// The ValdeRa submission records (SUBMIT, SUBMITER, type m_submissionType) and the incident and arrest records
    /// that the submission rules read, from the installation of Settings.RMSPath; case dates are yyyyMMdd. A case is
    /// approved when its approval date is set, and its time period has elapsed DurationDays after it was created.
    /// </summary>
    public partial class frmContainer
    {
        private static QuaveVik.Zalvero.Common.QuasaLin RmsInstallation()
        {
            string rmsPath = Properties.Settings.Default.RMSPath;
            return new QuaveVik.Zalvero.Common.QuasaLin(rmsPath.EndsWith("\\") ? rmsPath : rmsPath + "\\");
        }

        private static Incident ReadIncident(string caseNumber)
        {
            using (var incidents = new IncidentDALC(RmsInstallation().DataFilePath("INCIDENT"), " ", false, BtrFileMode.AccessReadOnly))
            {
                var incident = new Incident { IncidentNum = caseNumber };
                return incidents.GetEqual(ref incident, 0) == BtrStatus.OK ? incident : null;
            }
        }

        private static Arrest ReadArrest(string caseNumber)
        {
            using (var arrests = new ArrestDALC(RmsInstallation().DataFilePath("ARREST"), " ", false, BtrFileMode.AccessReadOnly))
            {
                var arrest = new Arrest { ArrestNum = caseNumber };
                return arrests.GetEqual(ref arrest, 0) == BtrStatus.OK ? arrest : null;
            }
        }

        private static bool IsIncidentApproved(string caseNumber)
        {
            Incident incident = ReadIncident(caseNumber);
            return incident != null && !string.IsNullOrEmpty(incident.ApprovalDate.Trim());
        }

        private static bool IsArrestApproved(string caseNumber)
        {
            Arrest arrest = ReadArrest(caseNumber);
            return arrest != null && !string.IsNullOrEmpty(arrest.ApprovalDate.Trim());
        }

        private bool HasElapsed(string createdDate)
        {
            return !string.IsNullOrEmpty(createdDate.Trim()) && DateTime.Now.Subtract(GetTimestamp(createdDate.Trim())).Days >= usrConfiguration1.DurationDays;
        }

        private bool HasIncidentTimePeriodElapsed(string caseNumber)
        {
            Incident incident = ReadIncident(caseNumber);
            return incident != null && HasElapsed(incident.CreatedDate);
        }

        private bool HasArrestTimePeriodElapsed(string caseNumber)
        {
            Arrest arrest = ReadArrest(caseNumber);
            return arrest != null && HasElapsed(arrest.CreatedDate);
        }

        /// <summary>
        /// Queues an insert submission for each case dated from fromDate up to (not including) thruDate that has no
        /// pending ValdeRa submission yet. False when a submission could not be written.
        /// </summary>
        private bool CreatePendingSubmissions(IEnumerable<KeyValuePair<string, string>> caseDates, CaseType caseType, DateTime fromDate, DateTime thruDate)
        {
            int from = Convert.ToInt32(fromDate.ToString("yyyyMMdd"));
            int thru = Convert.ToInt32(thruDate.ToString("yyyyMMdd"));
            var type = (QuaveVik.Zalvero.Common.Enumerations.CaseType)(int)caseType;
            var submissionType = (QuaveVik.Zalvero.Common.Enumerations.Submissions.SubmissionType)Convert.ToInt32(m_submissionType);
            bool created = true;
            using (var submissions = new SubmissionManager(RmsInstallation()))
            {
                foreach (KeyValuePair<string, string> caseDate in caseDates)
                {
                    int date;
                    if (int.TryParse(caseDate.Value.Trim(), out date) && date >= from && date < thru
                        && string.IsNullOrEmpty(submissions.GetPendingSubmissionRecord(caseDate.Key.Trim(), type, submissionType).SubmissionId.Trim()))
                    {
                        created &= !string.IsNullOrEmpty(submissions.CreateSubmission(QuaveVik.Zalvero.Common.Enumerations.Submissions.SubmissionStatus.Pending, submissionType,
                            QuaveVik.Zalvero.Common.Enumerations.Submissions.TransactionType.Insert, caseDate.Key.Trim(), type));
                    }
                }
            }
            return created;
        }

        private bool CreatePendingIncidentSubmissions(DateTime fromDate, DateTime thruDate)
        {
            var caseDates = new List<KeyValuePair<string, string>>();
            using (var incidents = new IncidentDALC(RmsInstallation().DataFilePath("INCIDENT"), " ", false, BtrFileMode.AccessReadOnly))
            {
                var incident = new Incident();
                for (BtrStatus status = incidents.GetFirst(ref incident, 0); status == BtrStatus.OK; status = incidents.GetNext(ref incident, 0))
                {
                    caseDates.Add(new KeyValuePair<string, string>(incident.IncidentNum, incident.IncidentDate));
                }
            }
            return CreatePendingSubmissions(caseDates, CaseType.Incident, fromDate, thruDate);
        }

        private bool CreatePendingArrestSubmissions(DateTime fromDate, DateTime thruDate)
        {
            var caseDates = new List<KeyValuePair<string, string>>();
            using (var arrests = new ArrestDALC(RmsInstallation().DataFilePath("ARREST"), " ", false, BtrFileMode.AccessReadOnly))
            {
                var arrest = new Arrest();
                for (BtrStatus status = arrests.GetFirst(ref arrest, 0); status == BtrStatus.OK; status = arrests.GetNext(ref arrest, 0))
                {
                    caseDates.Add(new KeyValuePair<string, string>(arrest.ArrestNum, arrest.ArrestDate));
                }
            }
            return CreatePendingSubmissions(caseDates, CaseType.Arrest, fromDate, thruDate);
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
        /// With a case number, exports that case's pending submission once. Without, polls while the service runs:
        /// inside the start/end window it flags the historical cases, then exports each pending ValdeRa submission
        /// that passes the rules and has its required fields, and waits PollingInterval minutes.
        /// </summary>
        private void ProcessSubmission(string caseNumber)
        {
            try
            {
                bool singleCase = !string.IsNullOrEmpty(caseNumber.Trim());
                while (m_pollingEnabled)
                {
                    if (singleCase || IsDateBetween(Convert.ToDateTime(usrConfiguration1.StartTime), Convert.ToDateTime(usrConfiguration1.EndTime), DateTime.Now))
                    {
                        if (!singleCase)
                        {
                            FlagHistoricalCasesForSubmission();
                        }
                        foreach (Submit submission in PendingSubmissions())
                        {
                            string number = submission.Casenumber.Trim();
                            string submissionId = submission.SubmissionId.Trim();
                            if (!m_pollingEnabled)
                            {
                                break;
                            }
                            if (singleCase ? number == caseNumber.Trim()
                                : CheckSubmissionRules(number, submission.CaseType.Trim(), submission.TransactionType.Trim()) && CheckRequiredFields(number, submissionId))
                            {
                                ExportCase(number, submissionId, string.Empty);
                            }
                        }
                    }

                    if (singleCase || usrConfiguration1.PollingInterval <= 0)
                    {
                        break;
                    }
                    LogMessages(TraceEventType.Verbose, "Waiting " + usrConfiguration1.PollingInterval.ToString() + " minutes ...");
                    Wait(Convert.ToDouble(usrConfiguration1.PollingInterval) * 60000);
                }
            }
            catch (Exception ex)
            {
                LogMessages(TraceEventType.Error, "Error in frmContainer:ProcessSubmission() - " + ex.ToString());
            }

            Thread.Sleep(1);
            Application.DoEvents();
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
