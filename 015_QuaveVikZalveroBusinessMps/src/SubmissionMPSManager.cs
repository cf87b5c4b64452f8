/*
 * Manages submission records in the SUBMTMPS data file, and error rows in SUBMITER, through a
 * QuasaLin that supplies the file paths and the logged-in id. Each public method opens its own
 * SubmtMPSDALC, reads a record by submission id or walks a numbered key, sets fields and writes it
 * back, then closes the file and disposes its working record, so no file handle is kept between
 * calls. Enumeration values are stored as their integer text, and the closed state as "Y" or "N".
 * SetRetrySubmission puts a submission back to Waiting with a ready date and time.
 * GetRetrySubmissions picks up the due ones for TypeList and marks them InProgress, and
 * SucceedSubmission or FailSubmission ends them. Once Dispose runs, the QuasaLin reference is
 * gone, so every other method that reads a file will throw.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Mps.ReportObjects.Enumerations;

namespace QuaveVik.Zalvero.Business.Mps
{
    /// <summary>
    /// The only state shared across calls is the QuasaLin, the list of submission types scanned by
    /// GetRetrySubmissions, and the status that the status-less CreateSubmission overload gives new
    /// records.
    /// </summary>
    public class SubmissionMPSManager : IDisposable
    {
        #region variables

        /// <summary>
        /// Ceiling used by IncrementRetryAttempt: a stored count from 1 to 8 is raised by one, and
        /// a count of 9 or more stops further retries. For example, "8" becomes "9" and "9" gives
        /// null.
        /// </summary>
        private const int MAX_RETRY = 9;
        private bool _disposed;
        private QuasaLin _quasaLin;
        private SubmissionStatus _initialStatus;

        #endregion variables

        #region Properties
        /// <summary>
        /// Types scanned by GetRetrySubmissions. The first constructor leaves this null, and
        /// GetRetrySubmissions then returns null.
        /// </summary>
        public List<SubmissionMPSType> TypeList { get; set; }
        /// <summary>
        /// Status written by the CreateSubmission overload that takes no status. Unless it is set,
        /// it is the enum's zero value.
        /// </summary>
        public SubmissionStatus InitialStatus
        {
            get { return _initialStatus; }
            set { _initialStatus = value; }
        }
        public SubmissionStatus SuccessStatus
        {
            get { return _successStatus; }
            set { _successStatus = value; }
        }
        private SubmissionStatus _successStatus = SubmissionStatus.Success;
        
        #endregion Properties

        #region class methods

        #region constructors

        public SubmissionMPSManager(QuasaLin quasaLin)
        {
            _quasaLin = quasaLin;
        }
        public SubmissionMPSManager(QuasaLin quasaLin, SubmissionMPSType submissionType)
        {
            _quasaLin = quasaLin;
			TypeList = new List<SubmissionMPSType>();
            TypeList.Add(submissionType);
        }
        /// <summary>
        /// Stores the caller's list itself, not a copy, so later changes to that list change which
        /// types GetRetrySubmissions scans.
        /// </summary>
        public SubmissionMPSManager(QuasaLin quasaLin, List<SubmissionMPSType> typelist)
        {
            _quasaLin = quasaLin;
            TypeList = typelist;
        }

        #endregion constructors

        #region Dispose

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs the managed cleanup only once, and _disposed is set on every call, so a second
        /// Dispose does nothing more. Only the reference is dropped: the QuasaLin is not disposed
        /// here and remains the caller's to release.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Free other state (managed objects).
                    if (_quasaLin != null)
                    {
                        _quasaLin = null;
                    }
                }
            }
            _disposed = true;
        }

        #endregion Dispose

        /// <summary>
        /// Scans the SubmtMPS for trans type = SubmissionStatus.Waiting whose ready date/time 
        /// is less than the current date/time, updates the status to SubmissionStatus.InProgress, returns the list
        /// </summary>
        /// <returns></returns>
        public List<SubmtMPS> GetRetrySubmissions()
        {
            // This is null when TypeList is null or empty, and that null is returned unchanged.
            List<SubmtMPS> retryMerges = GetWaitingSubmissions(TypeList);

            if (retryMerges != null && retryMerges.Count > 0)
            {
                // Each id is marked InProgress through its own open, read and write of the file.
                // The objects in the returned list are not touched, so they still show the Waiting
                // status they were read with. Each update's result is ignored, so a record whose
                // write failed still stays in the list.
                foreach (SubmtMPS submitMPS in retryMerges)
                {
                    UpdateSubmissionStatus(submitMPS.SubmissionId, SubmissionStatus.InProgress);
                }
            }

            return retryMerges;
        }

        public bool FailSubmission(string submissionId, string errorMessage, SubmissionError errorType)
        {
            bool inserted = false;
            using (SubmtMPSDALC submitMPSDAlc = new SubmtMPSDALC(_quasaLin.DataFilePath("SUBMTMPS"), _quasaLin.LoggedInID))
            {
                SubmtMPS newSubmitMPS = new SubmtMPS();
                newSubmitMPS.SubmissionId = submissionId;
                // Get fills the record found under this id. If no record matches, nothing is
                // written here and no error row is added either.
                if (submitMPSDAlc.Get(ref newSubmitMPS))
                {
                    newSubmitMPS.TransactionStatus = ((int)SubmissionStatus.Error).ToString();
                    // On failure the submission date, time and seconds are blanked, whereas
                    // SucceedSubmission stamps them with the current time.
                    newSubmitMPS.SubmissionDate = String.Empty;
                    newSubmitMPS.SubmissionTime = String.Empty;
                    newSubmitMPS.SubmissionSec = String.Empty;
                    inserted = submitMPSDAlc.InsertOrUpdate(newSubmitMPS);
                }
                submitMPSDAlc.CloseFile();
                if (newSubmitMPS != null)
                {
                    newSubmitMPS.Dispose();
                    newSubmitMPS = null;
                }
            }

            // The error row is written only if the status change succeeded, and its result
            // replaces inserted. A false result therefore means either write failed.
            if (inserted)
            {
                using (SubmitErDALC submitErDALC = new SubmitErDALC(_quasaLin.DataFilePath("SUBMITER"), _quasaLin.LoggedInID))
                {
                    SubmitEr newSubmitEr = new SubmitEr();
                    newSubmitEr.SubmissionId = submissionId;
                    // The error type is stored as its integer text and the message goes in
                    // VarPortion, under the same submission id as the status record.
                    newSubmitEr.ErrorType = ((int)errorType).ToString();
                    newSubmitEr.VarPortion = errorMessage;
                    inserted = submitErDALC.InsertOrUpdate(newSubmitEr);
                    submitErDALC.CloseFile();
                    if (newSubmitEr != null)
                    {
                        newSubmitEr.Dispose();
                        newSubmitEr = null;
                    }
                }
            }

            return inserted;
        }

        public bool SucceedSubmission(string submissionId)
        {
            bool inserted = false;
            using (SubmtMPSDALC submitMPSDAlc = new SubmtMPSDALC(_quasaLin.DataFilePath("SUBMTMPS"), _quasaLin.LoggedInID))
            {
                SubmtMPS newSubmitMPS = new SubmtMPS();
                newSubmitMPS.SubmissionId = submissionId;
                if (submitMPSDAlc.Get(ref newSubmitMPS))
                {
                    newSubmitMPS.TransactionStatus = ((int)SubmissionStatus.Success).ToString();
                    // The three fields come from separate DateTime.Now calls, so they can straddle
                    // a second or date boundary.
                    newSubmitMPS.SubmissionDate = DateTimeHelper.ConvertToZalveroDate(DateTime.Now);
                    newSubmitMPS.SubmissionTime = DateTimeHelper.ConvertToZalveroTime(DateTime.Now);
                    newSubmitMPS.SubmissionSec = DateTimeHelper.ConvertToZalveroSeconds(DateTime.Now);

                    inserted = submitMPSDAlc.InsertOrUpdate(newSubmitMPS);
                }

                submitMPSDAlc.CloseFile();
                if (newSubmitMPS != null)
                {
                    newSubmitMPS.Dispose();
                    newSubmitMPS = null;
                }
            }
            return inserted;
        }

        public bool SetRetrySubmission(string submissionId, string readyTime, string readyDate, ref string retry)
        {
            bool inserted = false;
            using (SubmtMPSDALC submitMPSDAlc = new SubmtMPSDALC(_quasaLin.DataFilePath("SUBMTMPS"), _quasaLin.LoggedInID))
            {
                SubmtMPS newSubmitMPS = new SubmtMPS();
                newSubmitMPS.SubmissionId = submissionId;
                if (submitMPSDAlc.Get(ref newSubmitMPS))
                {
                    // The ref parameter receives the new count even when it is null, which tells
                    // the caller the retry limit was reached; the record is then left unchanged
                    // and false is returned. If the id is not found, retry keeps the value the
                    // caller passed in.
                    retry = IncrementRetryAttempt(newSubmitMPS.RetryAttempts);
                    if (retry != null)
                    {
                        newSubmitMPS.RetryAttempts = retry;
                        newSubmitMPS.TransactionStatus = ((int)SubmissionStatus.Waiting).ToString();
                        // ReadyDate and ReadyTime are stored as given. GetWaitingSubmissions later
                        // joins them into one string and compares it with the current date and
                        // time by string order, so they should follow the formats DateTimeHelper
                        // produces.
                        newSubmitMPS.ReadyDate = readyDate;
                        newSubmitMPS.ReadyTime = readyTime;

                        inserted = submitMPSDAlc.InsertOrUpdate(newSubmitMPS);
                    }
                }
                submitMPSDAlc.CloseFile();
                if (newSubmitMPS != null)
                {
                    newSubmitMPS.Dispose();
                    newSubmitMPS = null;
                }
            }
            return inserted;
        }

        /// <summary>
        /// Changes only TransactionStatus and leaves the dates and retry count as they were.
        /// Returns false when the id is not found or the write fails.
        /// </summary>
        public bool UpdateSubmissionStatus(string submissionId, SubmissionStatus submissionStatus)
        {
            bool inserted = false;
            using (SubmtMPSDALC submitMPSDAlc = new SubmtMPSDALC(_quasaLin.DataFilePath("SUBMTMPS"), _quasaLin.LoggedInID))
            {
                SubmtMPS newSubmitMPS = new SubmtMPS();
                newSubmitMPS.SubmissionId = submissionId;
                if (submitMPSDAlc.Get(ref newSubmitMPS))
                {
                    newSubmitMPS.TransactionStatus = ((int)submissionStatus).ToString();
                    inserted = submitMPSDAlc.InsertOrUpdate(newSubmitMPS);
                }

                submitMPSDAlc.CloseFile();
                if (newSubmitMPS != null)
                {
                    newSubmitMPS.Dispose();
                    newSubmitMPS = null;
                }
            }
            return inserted;
        }

        public bool UpdateSubmissionCaseNumber(string submissionId, string casenumber)
        {
            bool inserted = false;
            using (SubmtMPSDALC submitMPSDAlc = new SubmtMPSDALC(_quasaLin.DataFilePath("SUBMTMPS"), _quasaLin.LoggedInID))
            {
                SubmtMPS newSubmitMPS = new SubmtMPS();
                newSubmitMPS.SubmissionId = submissionId;
                if (submitMPSDAlc.Get(ref newSubmitMPS))
                {
                    newSubmitMPS.Casenumber = casenumber;
                    inserted = submitMPSDAlc.InsertOrUpdate(newSubmitMPS);
                }

                submitMPSDAlc.CloseFile();
                if (newSubmitMPS != null)
                {
                    newSubmitMPS.Dispose();
                    newSubmitMPS = null;
                }
            }
            return inserted;
        }

        /// <summary>
        /// Same read, modify and write as UpdateSubmissionCaseNumber, but it also stores the case
        /// type as its integer text.
        /// </summary>
        public bool UpdateSubmissionCaseNumberAndType(string submissionId, string casenumber, CaseTypeMPS caseType)
        {
            bool inserted = false;
            using (SubmtMPSDALC submitMPSDAlc = new SubmtMPSDALC(_quasaLin.DataFilePath("SUBMTMPS"), _quasaLin.LoggedInID))
            {
                SubmtMPS newSubmitMPS = new SubmtMPS();
                newSubmitMPS.SubmissionId = submissionId;
                if (submitMPSDAlc.Get(ref newSubmitMPS))
                {
                    newSubmitMPS.Casenumber = casenumber;
                    newSubmitMPS.CaseType = ((int)caseType).ToString();
                    inserted = submitMPSDAlc.InsertOrUpdate(newSubmitMPS);
                }

                submitMPSDAlc.CloseFile();
                if (newSubmitMPS != null)
                {
                    newSubmitMPS.Dispose();
                    newSubmitMPS = null;
                }
            }
            return inserted;
        }
        
        /// <summary>
        /// Generates a new GUID as the submission id and returns it on success. If the write fails
        /// it returns an empty string, not null, so callers must test for String.Empty.
        /// </summary>
        public String CreateSubmission(SubmissionStatus status, SubmissionMPSType type, TransactionType ttype, string casenum, CaseTypeMPS casetype, string submissionSubType, bool closedState)
        {
            string submissionid = StringHelper.GetGUID();
            if (CreateSubmission(submissionid, status, type, ttype, casenum, casetype, submissionSubType, closedState))
            {
                return submissionid;
            }
            else
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Same as the overload above, but the status comes from InitialStatus.
        /// </summary>
        public String CreateSubmission(SubmissionMPSType type, TransactionType ttype, string casenum, CaseTypeMPS casetype, string submissionSubType, bool closedState)
        {
            string submissionid = StringHelper.GetGUID();
            if (CreateSubmission(submissionid, _initialStatus, type, ttype, casenum, casetype, submissionSubType, closedState))
            {
                return submissionid;
            }
            else
            {
                return String.Empty;
            }
        }

        public bool CreateSubmission(string submissionid, SubmissionStatus status, SubmissionMPSType type,TransactionType ttype, string casenum, CaseTypeMPS casetype, string submissionSubType, bool closedState)
        {
            bool inserted = false;
            using (SubmtMPSDALC submitMPSDAlc = new SubmtMPSDALC(_quasaLin.DataFilePath("SUBMTMPS"), _quasaLin.LoggedInID))
            {
                SubmtMPS newSubmitMPS = new SubmtMPS();
                newSubmitMPS.SubmissionId = submissionid;
                // The lookup result is ignored. If a record with this id exists, its other fields
                // are kept and the fields below overwrite theirs; otherwise a new record is
                // written. The id is assigned again afterwards so the written record carries the
                // requested id whatever the lookup left in it.
                submitMPSDAlc.Get(ref newSubmitMPS);
                newSubmitMPS.SubmissionId = submissionid;
                newSubmitMPS.TransactionStatus = ((int)status).ToString();
                newSubmitMPS.SubmissionType = ((int)type).ToString();
				newSubmitMPS.SubmissionSubType = submissionSubType;
                newSubmitMPS.ClosedState = closedState ? "Y" : "N";
                newSubmitMPS.TransactionType = ((int)ttype).ToString();
                newSubmitMPS.Casenumber = casenum;
                newSubmitMPS.CaseType = ((int)casetype).ToString();
                newSubmitMPS.SubmissionDate = DateTimeHelper.ConvertToZalveroDate(DateTime.Now);
                newSubmitMPS.SubmissionTime = DateTimeHelper.ConvertToZalveroTime(DateTime.Now);
                newSubmitMPS.SubmissionSec = DateTimeHelper.ConvertToZalveroSeconds(DateTime.Now);

                inserted = submitMPSDAlc.InsertOrUpdate(newSubmitMPS);

                submitMPSDAlc.CloseFile();
                if (newSubmitMPS != null)
                {
                    newSubmitMPS.Dispose();
                    newSubmitMPS = null;
                }
            }
            return inserted;
        }

        /// <summary>
        /// Returns the record whether or not Get found it, so the caller is not told about a miss.
        /// The returned object is not disposed here and belongs to the caller.
        /// </summary>
        public SubmtMPS GetSubmissionRecord(string submissionId)
        {
            SubmtMPS submitMPS = new SubmtMPS();
            using (SubmtMPSDALC submitMPSDALC = new SubmtMPSDALC(_quasaLin.DataFilePath("SUBMTMPS"), " "/*empty string userid doesn't write history*/))
            {
                submitMPS.AutoTrimFields = true;
                submitMPS.SubmissionId = submissionId;
                submitMPSDALC.Get(ref submitMPS);
                submitMPSDALC.CloseFile();
            }
            return submitMPS;
        }

        /// <summary>
        /// Walks every record under key 4 for this case and sets the given status on those whose
        /// submission type, transaction type and subtype match. Records already at that status are
        /// skipped, so their dates are not stamped again. For Success, the submission date, time
        /// and seconds are set to now; other statuses leave those fields alone.
        /// </summary>
        public void SetSubmissionStatusByCallNumber(string caseNumber, CaseTypeMPS caseType, SubmissionStatus submissionStatus,
                                          SubmissionMPSType submissionMPSType, string submissionSubType, TransactionType transType)
        {
			using (SubmtMPSDALC submitMPSDALC = new SubmtMPSDALC(_quasaLin.DataFilePath("SUBMTMPS"), _quasaLin.LoggedInID))
            {
                SubmtMPS submitMPS = new SubmtMPS();
                submitMPS.AutoTrimFields = true;
                submitMPS.tClearRec();
                submitMPS.Casenumber = caseNumber;
                submitMPS.CaseType = ((int)caseType).ToString();
                // Key 4 starts at this case number and case type, and the walk continues while the
                // case number and case type match.
                submitMPSDALC.GetGreaterOrEqual(ref submitMPS, 4);
                while (submitMPSDALC.LastStatus == BtrStatus.Success && (submitMPS.Casenumber == caseNumber) && submitMPS.CaseType == ((int)caseType).ToString())
                {
                    if (submitMPS.SubmissionType == ((int)(submissionMPSType)).ToString())
                    {
                        if (submitMPS.TransactionType == ((int)transType).ToString() && submitMPS.SubmissionSubType == submissionSubType)
                        {
                            if (submitMPS.TransactionStatus != ((int)submissionStatus).ToString())
                            {
                                submitMPS.TransactionStatus = ((int)submissionStatus).ToString();
                                if (submissionStatus == SubmissionStatus.Success)
                                {
                                    submitMPS.SubmissionDate = DateTimeHelper.ConvertToZalveroDate(DateTime.Now);
                                    submitMPS.SubmissionTime = DateTimeHelper.ConvertToZalveroTime(DateTime.Now);
                                    submitMPS.SubmissionSec = DateTimeHelper.ConvertToZalveroSeconds(DateTime.Now);
                                }
                                // Update writes the record at the current position, and GetNext
                                // continues the walk from there. The walk ends on any non-success
                                // status or at the first record of another case.
                                submitMPSDALC.Update(ref submitMPS);
                            }
                        }
                    }
                    submitMPSDALC.GetNext(ref submitMPS, 4);
                }
                submitMPSDALC.CloseFile();
                if (submitMPS != null)
                {
                    submitMPS.Dispose();
                    submitMPS = null;
                }
            }
        }

        /// <summary>
        /// Returns every record that GetList yields on key 4 for this case number and case type.
        /// The list is empty, not null, when none are found. Only the search record is disposed, so
        /// the returned records belong to the caller.
        /// </summary>
        public List<SubmtMPS> GetCaseSubmissionRecords(string caseNumber, CaseTypeMPS caseType)
        {
            List<SubmtMPS> submissionList = new List<SubmtMPS>();
            using (SubmtMPSDALC submitMPSDALC = new SubmtMPSDALC(_quasaLin.DataFilePath("SUBMTMPS"), _quasaLin.LoggedInID))
            {
                SubmtMPS submitMPS = new SubmtMPS();
                submitMPS.tClearRec();
                submitMPS.Casenumber = caseNumber;
                submitMPS.CaseType = ((int)caseType).ToString();
                foreach (SubmtMPS anSubmission in submitMPSDALC.GetList(submitMPS, 4))
                {
                    submissionList.Add(anSubmission);
                }
                submitMPSDALC.CloseFile();
                if (submitMPS != null)
                {
                    submitMPS.Dispose();
                    submitMPS = null;
                }
            }
            return submissionList;
        }


        /// <summary>
        /// Returns null for a null or empty type list, but an empty list when types are given and
        /// nothing is due. Each type is looked up separately on key 1 with the Waiting status, and
        /// the results for all types are combined in list order.
        /// </summary>
        public List<SubmtMPS> GetWaitingSubmissions(List<SubmissionMPSType> list)
        {
            if (list == null)
                return null;

            if (list.Count == 0)
                return null;

            List<SubmtMPS> retryList = new List<SubmtMPS>();

            using (SubmtMPSDALC submitMPSDAlc = new SubmtMPSDALC(_quasaLin.DataFilePath("SUBMTMPS"), _quasaLin.LoggedInID))
            {
                SubmtMPS retryRec = new SubmtMPS();
                foreach (SubmissionMPSType submissionType in list)
                {
                    retryRec.tClearRec();
                    retryRec.SubmissionType = ((int)submissionType).ToString();
                    retryRec.TransactionStatus = ((int)SubmissionStatus.Waiting).ToString();
                    // The current date and time are read again for each type, so later types use a
                    // slightly later cutoff.
                    string currentDate = DateTimeHelper.ConvertToZalveroDate(DateTime.Now);
                    string currentTime = DateTimeHelper.ConvertToZalveroTime(DateTime.Now);

                    // Records from GetList are not checked again here for type or status. Only a
                    // blank id, or a ready time not yet past, excludes a record. A ready time
                    // equal to now is also excluded, because the comparison requires less-than.
                    foreach (SubmtMPS retryRecord in submitMPSDAlc.GetList(retryRec, 1))
                    {
                        // Not just a date test: both sides are strings of the form 'yyyymmddhhmmss',
                        // so this checks that the ready date/time is earlier than the current date/time.
                        if (retryRecord.SubmissionId.Trim() != String.Empty && 
							string.Compare(retryRecord.ReadyDate + retryRecord.ReadyTime, currentDate + currentTime) == -1)
                        {
                            retryList.Add(retryRecord);
                        }
                    }
                }
                submitMPSDAlc.CloseFile();
                if (retryRec != null)
                {
                    retryRec.Dispose();
                    retryRec = null;
                }
            }
            return retryList;
        }

        /// <summary>
        /// Walks key 1 from the first Waiting record of the given type and returns the first record
        /// whose case type and subtype match. It returns null if the walk leaves that type and
        /// status first. ClosedState and the ready date and time are not checked here.
        /// </summary>
        public SubmtMPS GetSubmissionNoClosedState(SubmissionMPSType  submissionType, string submissionSubType, CaseTypeMPS submissionCaseType)
        {
            SubmtMPS submissionRecord = null;

            using (SubmtMPSDALC submitMPSDAlc = new SubmtMPSDALC(_quasaLin.DataFilePath("SUBMTMPS"), _quasaLin.LoggedInID))
            {
				SubmtMPS retryRec = new SubmtMPS();
				retryRec.tClearRec();
                retryRec.SubmissionType = ((int)submissionType).ToString();
				retryRec.TransactionStatus = ((int)SubmissionStatus.Waiting).ToString();
                submitMPSDAlc.GetGreaterOrEqual(ref retryRec, 1);

				while (submitMPSDAlc.LastStatus == BtrStatus.Success && retryRec.SubmissionType.Trim() == ((int)submissionType).ToString() &&
					retryRec.TransactionStatus.Trim() == ((int)SubmissionStatus.Waiting).ToString())
				{
					// Stored fields are trimmed before the comparison but submissionSubType is
					// used as given, so a subtype argument with trailing spaces can never match.
					if (retryRec.CaseType.Trim() == ((int) submissionCaseType).ToString() && retryRec.SubmissionSubType.Trim() == submissionSubType)
					{
						// The found record goes to the caller, and retryRec is nulled so the
						// cleanup below does not dispose it.
						submissionRecord = retryRec;
						retryRec = null;
						break;
					}
					else
						submitMPSDAlc.GetNext(ref retryRec, 1);
				}

                submitMPSDAlc.CloseFile();
                if (retryRec != null)
                {
                    retryRec.Dispose();
                    retryRec = null;
                }
                return submissionRecord;
            }
        }

        /// <summary>
        /// Builds a full search key for key 9, with the current time as the modified date and time,
        /// and GetLessOrEqual positions on the nearest record at or below it. Only that one record
        /// is tested. If it fails any check, the method returns null without stepping back to
        /// earlier records.
        /// </summary>
        public SubmtMPS GetMostRecentWaitingSubmission(SubmissionMPSType  submissionType, string submissionSubType, CaseTypeMPS submissionCaseType, bool closed)
        {
            SubmtMPS submissionRecord = null;

            using (SubmtMPSDALC submitMPSDAlc = new SubmtMPSDALC(_quasaLin.DataFilePath("SUBMTMPS"), _quasaLin.LoggedInID))
            {
                string currentDate = DateTimeHelper.ConvertToZalveroDate(DateTime.Now);
                string currentTime = DateTimeHelper.ConvertToZalveroTime(DateTime.Now);
                // fake out the find 
				SubmtMPS retryRec = new SubmtMPS();
				retryRec.tClearRec();
                retryRec.SubmissionType = ((int)submissionType).ToString();
				retryRec.TransactionStatus = ((int)SubmissionStatus.Waiting).ToString();
                retryRec.SubmissionSubType = submissionSubType;
                retryRec.CaseType = ((int)submissionCaseType).ToString();
                retryRec.ModifiedDate = currentDate;
                retryRec.ModifiedTime = currentTime;
                string closedState = closed ? "Y" : "N";
                retryRec.ClosedState = closedState;
                retryRec.TransactionType = ((int)TransactionType.Submission).ToString();

                submitMPSDAlc.GetLessOrEqual(ref retryRec, 9);
                // Each field set on the search key is checked again, because a less-or-equal
                // search can land on a record with a different type, status, case type, subtype,
                // transaction type or closed state. As in GetWaitingSubmissions, the record must
                // also have a non-blank id and a ready date and time already past.
                if (submitMPSDAlc.LastStatus == BtrStatus.Success)
                {
                    if (retryRec.SubmissionType.Trim() == ((int)submissionType).ToString())
                    {
                        if (retryRec.TransactionStatus.Trim() == ((int)SubmissionStatus.Waiting).ToString())
                        {
                            if (retryRec.CaseType.Trim() == ((int) submissionCaseType).ToString() && retryRec.SubmissionSubType.Trim() == submissionSubType)
                            {
                                if (retryRec.TransactionType.Trim() == ((int)TransactionType.Submission).ToString() && retryRec.ClosedState.Trim() == closedState)
                                {
                                    if (retryRec.SubmissionId.Trim() != String.Empty && string.Compare(retryRec.ReadyDate + retryRec.ReadyTime,
                                                                                   currentDate + currentTime) == -1)
                                    {
                                        // Ownership passes to the caller. Nulling retryRec keeps
                                        // the cleanup from disposing the returned record.
                                        submissionRecord = retryRec;
                                        retryRec = null;
                                    }
                                }
                            }
                        }
                    }
                }

                submitMPSDAlc.CloseFile();
                if (retryRec != null)
                {
                    retryRec.Dispose();
                    retryRec = null;
                }
                return submissionRecord;
            }
        }

        /// <summary>
        /// Works like GetWaitingSubmissions but for InProgress records, with the given subtype and
        /// case type also set on the search key, and it has no ready-time test. A null or empty
        /// type list gives null.
        /// </summary>
        public List<SubmtMPS> GetProcessingSubmissions(List<SubmissionMPSType> list,string submissionSubStype, CaseTypeMPS caseTypeMPS)
        {
            if (list == null)
                return null;

            if (list.Count == 0)
                return null;

            List<SubmtMPS> submissionList = new List<SubmtMPS>();

            using (SubmtMPSDALC submitMPSDAlc = new SubmtMPSDALC(_quasaLin.DataFilePath("SUBMTMPS"), _quasaLin.LoggedInID))
            {
                SubmtMPS submissionRec = new SubmtMPS();
                foreach (SubmissionMPSType submissionType in list)
                {
                    submissionRec.tClearRec();
                    submissionRec.SubmissionType = ((int)submissionType).ToString();
                    submissionRec.SubmissionSubType = submissionSubStype;
                    submissionRec.CaseType = ((int)caseTypeMPS).ToString();
                    submissionRec.TransactionStatus = ((int)SubmissionStatus.InProgress).ToString();

                    foreach (SubmtMPS subMPSRecord in submitMPSDAlc.GetList(submissionRec, 1))
                    {
                        // The subtype is checked again with both sides trimmed. Case type and
                        // status are not checked again here.
                        if (subMPSRecord.SubmissionId.Trim() != String.Empty && subMPSRecord.SubmissionSubType.Trim() == submissionSubStype.Trim())
                        {
                            submissionList.Add(subMPSRecord);
                        }
                    }
                }
                submitMPSDAlc.CloseFile();
                if (submissionRec != null)
                {
                    submissionRec.Dispose();
                    submissionRec = null;
                }
            }
            return submissionList;
        }

        #region utility methods

        /// <summary>
        /// Turns the stored retry count text into the next count, or returns null when no further
        /// retry is allowed.
        /// </summary>
        private string IncrementRetryAttempt(string inc)
        {
            // int.MinValue marks a value that could not be converted. Any exception from
            // Convert2Int32 is swallowed and leaves this marker, so an unreadable count restarts
            // at "1".
            int retryAttempt = int.MinValue;

            try
            {
                retryAttempt = ConvertHelper.Convert2Int32(inc);
            }
            catch
            {
            }

            // Worked cases: "3" gives "4", "8" gives "9", and "9" or higher gives null. Zero and
            // negative counts match no branch and also return null.
            if (retryAttempt == int.MinValue)
                return "1";
            else if (retryAttempt > 0 && retryAttempt < MAX_RETRY)
            {
                retryAttempt += 1;
                return retryAttempt.ToString();
            }
            else if (retryAttempt >= MAX_RETRY)
            {
                retryAttempt = 0;
                return null;
            }
            return null;
        }

        #endregion utility methods
        
        #endregion class methods
    }
}
