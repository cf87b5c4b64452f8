/*
 * Reads and updates submission records in the SUBMIT data file and writes failure details to
 * SUBMITER. Each call opens and closes its own SubmitDALC, using the data path and logged-in user
 * from the QuasaLin environment. Status changes find a record by Key0 on SubmissionId, and lists
 * are read through the TransactionCase or TypeStatusReadyDateTime index. A retry cycle runs
 * through the class: SetRetrySubmission marks a record WaitingResubmit with a ready date, a ready
 * time and a higher attempt count. GetRetrySubmissions later collects the records whose ready
 * moment has passed and moves them to Processing, and SucceedSubmission or FailSubmission then
 * closes them out.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.ImportExport.Objects
{
    /// <summary>
    /// No file stays open between calls, because every data method wraps its SubmitDALC in a using
    /// block, so one instance can serve many calls until it is disposed.
    /// </summary>
    public class SubmissionManager : IDisposable
    {
        private bool _disposed;
        /// <summary>
        /// Highest attempt count IncrementRetryAttempt will produce; once a record's stored count
        /// reaches 9, SetRetrySubmission refuses further retries.
        /// </summary>
        private const int MAX_RETRY = 9;
        private QuasaLin _quasaLin;

        // Default Initial Status for Submission (can be overridden by calling class)
        private SubmissionStatus _initialStatus;
        /// <summary>
        /// Submission types polled by GetRetrySubmissions. The single-argument constructor leaves
        /// it null, and then that method returns null. The list constructor keeps the caller's list
        /// reference, so later changes to that list are seen here.
        /// </summary>
        public List<SubmissionType> TypeList { get; set; }
        /// <summary>
        /// Status written by the CreateSubmission overload that takes no status; unless it is set,
        /// it is the enum's zero value.
        /// </summary>
        public SubmissionStatus InitialStatus
        {
            get { return _initialStatus; }
            set { _initialStatus = value; }
        }

        // Default success status (can be overridden by calling class.
        private SubmissionStatus _successStatus = SubmissionStatus.Success;
        public SubmissionStatus SuccessStatus
        {
            get { return _successStatus; }
            set { _successStatus = value; }
        }


        public SubmissionManager(QuasaLin quasaLin)
        {
            this._quasaLin = quasaLin;
        }

        public SubmissionManager(QuasaLin quasaLin, SubmissionType submissionType)
        {
            this._quasaLin = quasaLin;
            this.TypeList = new List<SubmissionType>();
            TypeList.Add(submissionType);
        }

        public SubmissionManager(QuasaLin quasaLin, List<SubmissionType> typelist)
        {
            this._quasaLin = quasaLin;
            this.TypeList = typelist;
        }

        /// <summary>
        /// Releases the resources used by this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            // This object will be cleaned up by the Dispose method.
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue 
            // and prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        // If disposing equals true, dispose all managed 
        // and unmanaged resources.
        private void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this._disposed)
            {
                // If disposing equals true, dispose all managed 
                // and unmanaged resources.
                if (disposing)
                {
                    // Dispose managed resources.
                    if (this._quasaLin != null)
                    {
                        // Only the reference is dropped; the environment itself is not disposed
                        // here. Any later call that reads _quasaLin throws
                        // NullReferenceException.
                        this._quasaLin = null;
                    }
                }
                // Note disposing has been done.
                _disposed = true;
            }
        }

        /// <summary>
        /// Returns null when TypeList is null or empty, and otherwise the due records. Each one is
        /// switched to Processing in the file through UpdateSubmissionStatus, which opens a new
        /// SubmitDALC per record. The returned Submit objects are not changed and still carry the
        /// WaitingResubmit status they were read with.
        /// </summary>
        public List<Submit> GetRetrySubmissions()
        {
            // Retrieves submission records that are "Ready"
            List<Submit> submitList = GetWaitingSubmissions(this.TypeList);
            if (submitList != null && submitList.Count > 0)
            {
                foreach (Submit submit in submitList)
                {
                    // The status goes in as the integer's text, because UpdateSubmissionStatus
                    // stores the string exactly as given.
                    UpdateSubmissionStatus(submit.SubmissionId, ((int)SubmissionStatus.Processing).ToString());
                }
            }
            return submitList;
        }

        /// <summary>
        /// Set Submission as failed and write the reason to SUBMITER
        /// </summary>
        /// <param name="submissionId">Id of the existing submission record</param>
        /// <param name="errorMessage"></param>
        /// <param name="errorType">SubmissionError enumeration</param>
        /// <returns></returns>
        public bool FailSubmission(string submissionId, string errorMessage, SubmissionError errorType)
        {
            // Runs two steps against separate files, one after the other. First the SUBMIT record
            // is marked Failed and its submission date, time and seconds are blanked. Only if that
            // write succeeds is an error record with the error type number and message written to
            // SUBMITER. The result is that of the last write attempted, so false can mean the
            // record was not found, its update failed, or the error record failed.
            bool retval = false;
            using (SubmitDALC submitDALC = new SubmitDALC(_quasaLin.DataFilePath(TableA.SUBMIT), _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " "))
            {
                Submit aSubmission = new Submit();
                aSubmission.SubmissionId = submissionId;

                if (submitDALC.Get(ref aSubmission, QuaveVik.Zalvero.Common.DataAccess.BtrSelector.Key0Value))
                {
                    aSubmission.TransactionStatus = ((int)SubmissionStatus.Failed).ToString();
                    aSubmission.SubmissionDate = string.Empty;
                    aSubmission.SubmissionTime = string.Empty;
                    aSubmission.SubmissionSec = string.Empty;
                    retval = submitDALC.InsertOrUpdate(aSubmission, QuaveVik.Zalvero.Common.DataAccess.BtrSelector.Key0Value);
                }
                // Each method that reads into a Submit disposes it before its SubmitDALC is
                // closed.
                if (aSubmission != null) { aSubmission.Dispose(); aSubmission = null; }
            }

            // If succeeded, write error to SUBMITER file 
            if (retval)
            {
                using (SubmitErDALC submitErrorDALC = new SubmitErDALC(_quasaLin.DataFilePath(TableA.SUBMITER), _quasaLin.LoggedInID, true,
                    QuaveVik.Zalvero.Common.Enumerations.BtrFileMode.Normal, -1, " "))
                {
                    SubmitEr aSubmitEr = new SubmitEr();
                    aSubmitEr.SubmissionId = submissionId;
                    aSubmitEr.ErrorType = ((int)errorType).ToString();
                    aSubmitEr.VarPortion = errorMessage;
                    retval = submitErrorDALC.InsertOrUpdate(aSubmitEr, QuaveVik.Zalvero.Common.DataAccess.BtrSelector.Key0Value);
                    if (aSubmitEr != null) { aSubmitEr.Dispose(); aSubmitEr = null; }
                }
            }
            return retval;
        }

        /// <summary>
        /// A call with only an id resolves to this overload, since C# prefers a candidate that
        /// needs no default arguments; both paths reach the same update.
        /// </summary>
        public bool SucceedSubmission(string submissionId)
        {
            return SucceedSubmission(submissionId, "");
        }
        
        /// <summary>
        /// Set Submission as complete
        /// </summary>
        /// <param name="submissionId">Id of the existing submission record</param>
        /// <param name="stateTransactionId">State transaction id to store, if any</param>
        /// <returns></returns>
        public bool SucceedSubmission(string submissionId, string stateTransactionId = "")
        {
            // Returns false when no record has this id. Otherwise the record is stamped Success
            // with the current date, time and seconds. A null, empty or whitespace
            // stateTransactionId leaves any stored StateTransactionID as it was.
            bool retval = false;
            using (SubmitDALC submitDALC = new SubmitDALC(_quasaLin.DataFilePath(TableA.SUBMIT), _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " "))
            {
                Submit aSubmission = new Submit();
                aSubmission.SubmissionId = submissionId;

                // If we are able to find the Submission Record, then update it to complete.
                if (submitDALC.Get(ref aSubmission, QuaveVik.Zalvero.Common.DataAccess.BtrSelector.Key0Value))
                {
                    aSubmission.TransactionStatus = ((int)SubmissionStatus.Success).ToString();
                    aSubmission.SubmissionDate = DateTimeHelper.ConvertToZalveroDate(DateTime.Now);
                    aSubmission.SubmissionTime = DateTimeHelper.ConvertToZalveroTime(DateTime.Now);
                    aSubmission.SubmissionSec = DateTimeHelper.ConvertToZalveroSeconds(DateTime.Now);

                    // Add state transaction id for collected evidence
                    if (!string.IsNullOrWhiteSpace(stateTransactionId))
                        aSubmission.StateTransactionID = stateTransactionId;

                    retval = submitDALC.InsertOrUpdate(aSubmission, QuaveVik.Zalvero.Common.DataAccess.BtrSelector.Key0Value);
                }
                if (aSubmission != null) { aSubmission.Dispose(); aSubmission = null; }
            }
            return retval;
        }

        public bool SetSubmissionStatus(string submissionId, SubmissionStatus newSubmissionStatus)
        {
            // Returns false both when the id is not found and when the record already holds the
            // requested status. In the second case nothing is written and the stored timestamps
            // stay unchanged.
            bool retval = false;

            using (SubmitDALC submitDALC = new SubmitDALC(_quasaLin.DataFilePath(TableA.SUBMIT), _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " "))
            {
                Submit aSubmission = new Submit();
                aSubmission.SubmissionId = submissionId;

                if (submitDALC.Get(ref aSubmission, QuaveVik.Zalvero.Common.DataAccess.BtrSelector.Key0Value))
                {
                    // Let's only update on SUBMIT record if it hasn't already been changed by another iExchange on another machine
                    if (aSubmission.TransactionStatus != ((int)newSubmissionStatus).ToString())
                    {
                        aSubmission.TransactionStatus = ((int)newSubmissionStatus).ToString();
                        aSubmission.SubmissionDate = DateTimeHelper.ConvertToZalveroDate(DateTime.Now);
                        aSubmission.SubmissionTime = DateTimeHelper.ConvertToZalveroTime(DateTime.Now);
                        aSubmission.SubmissionSec = DateTimeHelper.ConvertToZalveroSeconds(DateTime.Now);
                        retval = submitDALC.InsertOrUpdate(aSubmission, QuaveVik.Zalvero.Common.DataAccess.BtrSelector.Key0Value);
                    }
                }
                if (aSubmission != null) { aSubmission.Dispose(); aSubmission = null; }
            }

            return retval;
        }

        public bool SetRetrySubmission(string submissionId, string readyTime, string readyDate, ref string retry)
        {
            // retry is overwritten only when the record is found. It receives either the next
            // attempt count or null once the limit is reached, and null leaves the record
            // untouched with false returned. For example, RetryAttempts "3" becomes "4" and the
            // record moves to WaitingResubmit with the given ready date and time, while "9" gives
            // null.
            bool retval = false;

            using (SubmitDALC submitDALC = new SubmitDALC(_quasaLin.DataFilePath(TableA.SUBMIT), _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " "))
            {
                Submit aSubmission = new Submit();
                aSubmission.SubmissionId = submissionId;

                if (submitDALC.Get(ref aSubmission, QuaveVik.Zalvero.Common.DataAccess.BtrSelector.Key0Value))
                {
                    retry = IncrementRetryAttempt(aSubmission.RetryAttempts);

                    if (retry != null)
                    {
                        aSubmission.RetryAttempts = retry;
                        // For an int-backed enum, GetHashCode returns the underlying value, so
                        // this is the same number text as the (int) casts elsewhere. It must match
                        // the status that GetWaitingSubmissions searches for.
                        aSubmission.TransactionStatus = SubmissionStatus.WaitingResubmit.GetHashCode().ToString();
                        // readyDate and readyTime must use the same format as
                        // ConvertToZalveroDate and ConvertToZalveroTime. GetWaitingSubmissions
                        // compares their concatenation as a string against the current date and
                        // time.
                        aSubmission.ReadyDate = readyDate;
                        aSubmission.ReadyTime = readyTime;

                        retval = submitDALC.InsertOrUpdate(aSubmission, QuaveVik.Zalvero.Common.DataAccess.BtrSelector.Key0Value);
                    }
                }
                if (aSubmission != null) { aSubmission.Dispose(); aSubmission = null; }
            }
            return retval;
        }

        public bool UpdateSubmissionStatus(string submissionId, string status)
        {
            // Unlike SetSubmissionStatus, this writes even when the status is unchanged and leaves
            // the date and time fields alone. It returns false only when the lookup fails or the
            // write fails.
            bool retval = false;
            using (SubmitDALC submitDALC = new SubmitDALC(_quasaLin.DataFilePath(TableA.SUBMIT), _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " "))
            {
                Submit aSubmission = new Submit();
                aSubmission.SubmissionId = submissionId;

                if (submitDALC.Get(ref aSubmission, QuaveVik.Zalvero.Common.DataAccess.BtrSelector.Key0Value))
                {
                    aSubmission.TransactionStatus = status;
                    retval = submitDALC.InsertOrUpdate(aSubmission, QuaveVik.Zalvero.Common.DataAccess.BtrSelector.Key0Value);
                }
                if (aSubmission != null) { aSubmission.Dispose(); aSubmission = null; }
            }
            return retval;
        }

        public bool UpdateSubmissionCaseNumber(string submissionId, string casenumber)
        {
            // Changes only Casenumber on the record found by SubmissionId and returns false if no
            // such record exists.
            bool retval = false;
            using (SubmitDALC submitDALC = new SubmitDALC(_quasaLin.DataFilePath(TableA.SUBMIT), _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " "))
            {
                Submit aSubmission = new Submit();
                aSubmission.SubmissionId = submissionId;

                if (submitDALC.Get(ref aSubmission, QuaveVik.Zalvero.Common.DataAccess.BtrSelector.Key0Value))
                {
                    aSubmission.Casenumber = casenumber;
                    retval = submitDALC.InsertOrUpdate(aSubmission, QuaveVik.Zalvero.Common.DataAccess.BtrSelector.Key0Value);
                }
            }
            return retval;
        }
        public bool UpdateSubmissionCaseNumberAndType(string submissionId, string casenumber, CaseType caseType)
        {
            // Same lookup as UpdateSubmissionCaseNumber, but the case type is also stored, as the
            // text of its integer value.
            bool retval = false;
            using (SubmitDALC submitDALC = new SubmitDALC(_quasaLin.DataFilePath(TableA.SUBMIT), _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " "))
            {
                Submit aSubmission = new Submit();
                aSubmission.SubmissionId = submissionId;

                if (submitDALC.Get(ref aSubmission, QuaveVik.Zalvero.Common.DataAccess.BtrSelector.Key0Value))
                {
                    aSubmission.Casenumber = casenumber;
                    aSubmission.CaseType = ((int)caseType).ToString();
                    retval = submitDALC.InsertOrUpdate(aSubmission, QuaveVik.Zalvero.Common.DataAccess.BtrSelector.Key0Value);
                }
            }
            return retval;
        }
        public bool UpdateSubmissionCaseNumberTroopAndBarracks(string submissionID, string caseNumber, string troop, string barracks)
        {
            bool retVal = false;

            using (SubmitDALC submitDALC = new SubmitDALC(_quasaLin.DataFilePath(TableA.SUBMIT), _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " "))
            {
                Submit aSubmission = new Submit();
                aSubmission.SubmissionId = submissionID;

                // Success is judged from LastStatus after the lookup rather than from Get's return
                // value. Only a NoError status lets the case number, troop and barracks be
                // written.
                submitDALC.Get(ref aSubmission, QuaveVik.Zalvero.Common.DataAccess.BtrSelector.Key0Value);

                if (submitDALC.LastStatus == QuaveVik.Zalvero.Common.Enumerations.BtrStatus.NoError)
                {
                    aSubmission.Casenumber = caseNumber;
                    aSubmission.Troop = troop;
                    aSubmission.Barracks = barracks;
                    retVal = submitDALC.InsertOrUpdate(aSubmission, QuaveVik.Zalvero.Common.DataAccess.BtrSelector.Key0Value);
                }

                if (aSubmission != null) { aSubmission.Dispose(); aSubmission = null; }
            }
            return retVal;
        }

        public string CreateSubmission(SubmissionStatus status, SubmissionType type, TransactionType ttype, string casenum, CaseType casetype)
        {
            // Create our Submission ID.
            string submissionId = StringHelper.GetGUID();
            // Returns the new GUID id, or an empty string when the write fails, so callers test
            // for empty rather than null.
            if (CreateSubmission(submissionId, status, type, ttype, casenum, casetype))
            {
                return submissionId;
            }
            else
            {
                return string.Empty;
            }
        }

        // Creates a new Submission with the initial status
        public string CreateSubmission(SubmissionType type, TransactionType ttype, string casenum, CaseType casetype)
        {
            // Create our Submission ID.
            string submissionId = StringHelper.GetGUID();
            // Uses _initialStatus, so the result depends on what InitialStatus was set to before
            // this call.
            if (CreateSubmission(submissionId, _initialStatus, type, ttype, casenum, casetype))
            {
                return submissionId;
            }
            else
            {
                return string.Empty;
            }
        }

        public bool CreateSubmission(string submissionid, SubmissionStatus status, SubmissionType type, TransactionType ttype, string casenum, CaseType casetype)
        {
            // Works as an upsert. The lookup by id loads any existing record, so fields not
            // assigned below keep their stored values, and InsertOrUpdate then writes the record
            // whether or not it existed.
            bool retval = false;
            using (SubmitDALC submitDALC = new SubmitDALC(_quasaLin.DataFilePath(TableA.SUBMIT), _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " "))
            {
                Submit aSubmission = new Submit();
                aSubmission.SubmissionId = submissionid;
                submitDALC.Get(ref aSubmission, QuaveVik.Zalvero.Common.DataAccess.BtrSelector.Key0Value);
                // The id is assigned again after the lookup, so the key written is always the
                // argument whatever Get left in the record.
                aSubmission.SubmissionId = submissionid;
                aSubmission.TransactionStatus = ((int)status).ToString();
                aSubmission.SubmissionType = ((int)type).ToString();
                aSubmission.TransactionType = ((int)ttype).ToString();
                aSubmission.Casenumber = casenum;
                aSubmission.CaseType = ((int)casetype).ToString();
                aSubmission.SubmissionDate = DateTimeHelper.ConvertToZalveroDate(DateTime.Now);
                aSubmission.SubmissionTime = DateTimeHelper.ConvertToZalveroTime(DateTime.Now);
                aSubmission.SubmissionSec = DateTimeHelper.ConvertToZalveroSeconds(DateTime.Now);
                retval = submitDALC.InsertOrUpdate(aSubmission, QuaveVik.Zalvero.Common.DataAccess.BtrSelector.Key0Value);
                if (aSubmission != null) { aSubmission.Dispose(); aSubmission = null; }
            }
            return retval;
        }

        public Submit GetSubmissionRecord(string submissionId)
        {
            // Returns a Submit whether or not the lookup finds a record, and success is not
            // reported, so callers must check the fields. AutoTrimFields is set before the read. A
            // single space is passed instead of LoggedInID as the user. The returned record is not
            // disposed here.
            Submit aSubmission = new Submit();
            using (SubmitDALC submitDALC = new SubmitDALC(_quasaLin.DataFilePath(TableA.SUBMIT), " ", true, BtrFileMode.Normal, -1, " "))
            {
                aSubmission.AutoTrimFields = true;
                aSubmission.SubmissionId = submissionId;
                submitDALC.Get(ref aSubmission, QuaveVik.Zalvero.Common.DataAccess.BtrSelector.Key0Value);
            }
            return aSubmission;
        }

        public Submit GetPendingSubmissionRecord(string caseNumber, CaseType caseType, SubmissionType submissionType)
        {
            // Fills a cleared template with the case number, case type and submission type for the
            // TransactionCase index. It returns the first listed entry whose status text equals
            // the Pending number. When none matches, it returns a fresh, empty Submit rather than
            // null.
            int pending = ((int)SubmissionStatus.Pending);
            using (SubmitDALC submitDALC = new SubmitDALC(_quasaLin.DataFilePath(TableA.SUBMIT), _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " "))
            {
                Submit aSubmission = new Submit();
                aSubmission.tClearRec();
                aSubmission.Casenumber = caseNumber;
                aSubmission.CaseType = ((int)caseType).ToString();
                aSubmission.SubmissionType = ((int)submissionType).ToString();

                List<Submit> sub = submitDALC.GetList(aSubmission, BtrIndex.TransactionCase);
                foreach (Submit entry in sub)
                {
                    if (entry.TransactionStatus == pending.ToString())
                    {
                        return entry;
                    }
                }

                if (aSubmission != null) { aSubmission.Dispose(); aSubmission = null; }
                return new Submit();
            }
        }

        public List<Submit> GetCaseSubmissionRecords(string caseNumber, CaseType caseType)
        {
            // Returns the records GetList yields for a template holding only the case number and
            // case type on the TransactionCase index. They are copied into a new list rather than
            // returning GetList's own list.
            List<Submit> retval = new List<Submit>();
            using (SubmitDALC submitDALC = new SubmitDALC(_quasaLin.DataFilePath(TableA.SUBMIT), _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " "))
            {
                Submit aSubmission = new Submit();
                aSubmission.tClearRec();
                aSubmission.Casenumber = caseNumber;
                aSubmission.CaseType = ((int)caseType).ToString();

                List<Submit> sub = submitDALC.GetList(aSubmission, BtrIndex.TransactionCase);
                foreach (Submit node in sub)
                {
                    retval.Add(node);
                }

                if (aSubmission != null) { aSubmission.Dispose(); aSubmission = null; }
            }
            return retval;
        }

        public List<Submit> GetCaseStatusSubmissionRecords(string caseNumber, CaseType caseType, SubmissionType submissionType, TransactionType transactionType, SubmissionStatus submissionStatus)
        {
            // All five fields are set on the template before GetList is called. No further
            // filtering happens here, so whatever GetList matches on the TransactionCase index is
            // returned as it is.
            List<Submit> retval = new List<Submit>();
            using (SubmitDALC submitDALC = new SubmitDALC(_quasaLin.DataFilePath(TableA.SUBMIT), _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " "))
            {
                Submit aSubmission = new Submit();
                aSubmission.tClearRec();
                aSubmission.Casenumber = caseNumber;
                aSubmission.CaseType = ((int)caseType).ToString();
                aSubmission.SubmissionType = ((int)submissionType).ToString();
                aSubmission.TransactionType = ((int)transactionType).ToString();
                aSubmission.TransactionStatus = ((int)submissionStatus).ToString();

                List<Submit> sub = submitDALC.GetList(aSubmission, BtrIndex.TransactionCase);
                foreach (Submit node in sub)
                {
                    retval.Add(node);
                }

                if(aSubmission != null) {aSubmission.Dispose(); aSubmission = null;}
            }
            return retval;
        }

        private List<Submit> GetWaitingSubmissions(List<SubmissionType> list)
        {
            // Returns null, not an empty list, for a null or empty type list; GetRetrySubmissions
            // passes that null on to its caller.
            if (list == null)
                return null;

            if (list.Count == 0)
                return null;

            List<Submit> retval = new List<Submit>();
            using (SubmitDALC submitDALC = new SubmitDALC(_quasaLin.DataFilePath(TableA.SUBMIT), _quasaLin.LoggedInID, true, BtrFileMode.Normal, -1, " "))
            {
                // One template is reused for every type and cleared at the start of each pass, so
                // keys from the previous type do not carry over.
                Submit aSubmission = new Submit();
                foreach (SubmissionType type in list)
                {
                    aSubmission.tClearRec();
                    aSubmission.SubmissionType = ((int)type).ToString();
                    aSubmission.TransactionStatus = SubmissionStatus.WaitingResubmit.GetHashCode().ToString();

                    // The current date and time are read again for each type, so types later in
                    // the list are compared against a slightly later moment.
                    string date = DateTimeHelper.ConvertToZalveroDate(DateTime.Now);
                    string time = DateTimeHelper.ConvertToZalveroTime(DateTime.Now);

                    // "Waiting" could actually mean an auto retry that didn't succeed and now it's waiting to test again.
                    List<Submit> listOfRetries = submitDALC.GetList(aSubmission, BtrIndex.TypeStatusReadyDateTime);
                    foreach (Submit submit in listOfRetries)
                    {
                        // The ready stamp and the current stamp are compared as concatenated
                        // strings. This orders correctly only while both use the same fixed-width
                        // date-then-time text. A record whose ready stamp equals the current stamp
                        // compares as 0 and waits for a later poll. Records with a blank id are
                        // skipped.
                        if (submit.SubmissionId.Trim() != "" && (String.Compare(submit.ReadyDate + submit.ReadyTime, date + time) == -1))
                        {
                            retval.Add(submit);
                        }
                    }
                }

                if(aSubmission != null) { aSubmission.Dispose(); aSubmission = null;}
            }

            return retval;
        }

        /// <summary>
        /// This method will increment the retry attempts for the current
        /// Submission.  If the retry attempts has not maxed ( 9 by default )
        /// it will increment and return the value.  If the value is already
        /// at the max it will return a null string.
        /// </summary>
        /// <param name="inc">Current value for the Submission</param>
        /// <returns>string - value of the next retry attempt for the submission</returns>
        private string IncrementRetryAttempt(string inc)
        {
            // int.MinValue marks a count that could not be read: if Convert2Int32 throws, the
            // exception is swallowed and the method returns "1". Counts from 1 to 8 go up by one,
            // so "8" gives "9". A count of 9 or more, 0, or a negative value gives null, which
            // SetRetrySubmission treats as no retry left.
            int retry = int.MinValue;
            try
            {
                retry = ConvertHelper.Convert2Int32(inc);
            }
            catch
            {
            }

            if (retry == int.MinValue)
            {
                return "1";
            }
            else if ((retry > 0) && (retry < MAX_RETRY))
            {
                retry++;
                return retry.ToString();
            }
            else if (retry >= MAX_RETRY)
            {
                // Zero here signifies that we have reach our max
                retry = 0;
                return null;
            }
            else //(retry==0)
            {
                return null;
            }
        }
    }
}
