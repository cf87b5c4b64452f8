/*
 * Runs a self-rearming polling loop that takes queued Assign submissions of one sub-type one at a
 * time, extracts their report data and hands it to subscribers through events.
 * GetAssignSubmissions starts the loop by returning submissions stuck in Processing to Pending and
 * then handling the first one on the caller's thread. Each later step runs from a one-shot timer
 * that GetNextPendingSubmmission re-arms: a short interval after it handles a submission or hits
 * an error, and the longer polling interval when the queue is empty. StopSubmissions and Dispose
 * set flags under a shared lock so the timer is not armed again.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using QuaveVik.Zalvero.Business.Mps.Export;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations.Submissions;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Mps.ReportObjects;
using QuaveVik.Zalvero.Mps.ReportObjects.Enumerations;

namespace QuaveVik.Zalvero.Business.Mps
{
    /// <summary>
    /// Provides the ability to get and process the data for an MPS Assign
    /// </summary>
    public class AssignTransactionManager : IDisposable
    {
        /// <summary>
        /// Agency connection passed to every SubmissionMPSManager and report extractor; Dispose
        /// sets it to null.
        /// </summary>
        private QuasaLin _quasaLin;
        private bool _disposed;
        private Timer _timer;
        /// <summary>
        /// Delay in milliseconds before the next lookup after a submission was handled or a lookup
        /// failed.
        /// </summary>
        private double _submissionTimerInterval;
        /// <summary>
        /// Delay in milliseconds before the next lookup after the queue was found empty; it
        /// defaults to 300000, which is five minutes.
        /// </summary>
        private double _pollingTimerInterval;
        /// <summary>
        /// Result of the last lookup, read by OnSubmissionEvent to decide whether stale Processing
        /// submissions must first be reset to Pending.
        /// </summary>
        private bool _foundAssignSubmission;
        private string _submissionMPSSubType;
        private bool _stopped;
        /// <summary>
        /// Guards _stopped, _disposed and the timer's Enabled and Interval, so a stop or dispose
        /// cannot race with a re-arm coming from the timer thread.
        /// </summary>
        private readonly object _timerLock = new object();

        /// <summary>
        /// Creates a new instance of the AssignTransactionManager class
        /// </summary>
        /// <param name="quasaLin">The QuasaLin for the agency</param>
        public AssignTransactionManager(QuasaLin quasaLin)
        {
            _quasaLin = quasaLin;
            _timer = new Timer();
            _timer.Elapsed += OnSubmissionEvent;
            // With AutoReset off, each arming fires only once, so the loop continues only when
            // RestartTimer is called again after a step finishes.
            _timer.AutoReset = false;
            _timer.Enabled = false;
        }

        /// <summary>
        /// Disposes of this object
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes the resources used by this object
        /// </summary>
        /// <param name="disposing">
        /// false if the finalizer called this method because of a possible failure
        /// true if the user called this method, thereby permitting Dispose to control the
        /// call and release managed references only after ensuring all finalizers still
        /// have the references they need.
        /// </param>
        protected internal void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // _disposed is set under the lock before the timer is disabled, so a timer
                    // callback still running cannot re-arm the timer through RestartTimer
                    // afterwards.
                    lock (_timerLock)
                    {
                        _disposed = true;
                        _timer.Enabled = false;
                    }
                    // This runs outside the lock because Dispose does not need the guarded flags;
                    // RestartTimer no longer touches the timer once _disposed is set.
                    _timer.Dispose();

                    if (_quasaLin != null)
                    {
                        _quasaLin = null;
                    }
                }

                _disposed = true;
            }
        }
        
        /// <summary>
        /// Stops submissions from going out
        /// </summary>
        public void StopSubmissions()
        {
            // A step that is already running finishes its current submission, but its call to
            // RestartTimer then returns without arming the timer.
            lock (_timerLock)
            {
                _stopped = true;
                _timer.Enabled = false;
            }
        }

        /// <summary>
        /// Arms the one-shot timer for a single future step; it is the only place the loop is
        /// continued.
        /// </summary>
        private void RestartTimer(double interval)
        {
            lock (_timerLock)
            {
                // Once stopped or disposed, the loop ends here; only GetAssignSubmissions clears
                // _stopped again.
                if (_stopped || _disposed)
                {
                    return;
                }
                _timer.Interval = interval;
                _timer.Enabled = true;
            }
        }



        /// <summary>
        /// Raised when an assign transaction is sent to the export business object
        /// </summary>
        public event AssignTransactionUpdateEventHandler AssignTransactionUpdate;

        /// <summary>
        /// Timer callback running on a thread-pool thread, because no SynchronizingObject is set,
        /// so the events it raises reach subscribers off the caller's thread.
        /// </summary>
        private void OnSubmissionEvent(object source, ElapsedEventArgs e)
        {
            // When the previous lookup found nothing, submissions left in Processing are returned
            // to Pending before looking again, so they can be picked up.
            if (!_foundAssignSubmission)
            {
                try
                {
                    SetSubmissionsToPending(_submissionMPSSubType);
                }
                catch (Exception)
                {
                    // If resetting fails, the lookup is skipped and retried after the full polling
                    // interval instead of the short one.
                    RestartTimer(_pollingTimerInterval);
                    return;
                }
                GetNextPendingSubmmission(_submissionMPSSubType);
            }
            else
            {
                if (_foundAssignSubmission)
                {
                    GetNextPendingSubmmission(_submissionMPSSubType);
                }
            }
        }

        /// <summary>
        /// Raised when a history transaction is sent to the export business object
        /// </summary>
        public event HistoryTransactionUpdateEventHandler HistoryTransactionUpdate;

        /// <summary>
        /// Gets the next submission, processes it, and repeat.
        /// </summary>
        public void GetAssignSubmissions(double submissionTimerInterval, string submissionMPSSubType, double pollingTimerInterval = 300000)
        {
            // These settings are kept in fields because every later timer step reads them.
            _submissionMPSSubType = submissionMPSSubType;
            _submissionTimerInterval = submissionTimerInterval;
            _pollingTimerInterval = pollingTimerInterval;

            lock (_timerLock)
            {
                _stopped = false;
            }
            // Unlike the timer path, this call is not wrapped in try, so an exception here reaches
            // the caller and no timer is armed.
            SetSubmissionsToPending(submissionMPSSubType);
            GetNextPendingSubmmission(submissionMPSSubType);
        }

        /// <summary>
        /// Resets to Pending every Assign submission of this sub-type with case type CaseNo that is
        /// currently Processing; an empty result changes nothing.
        /// </summary>
        private void SetSubmissionsToPending(string submissionMPSSubType)
        {
            using (var smm = new SubmissionMPSManager(_quasaLin))
            {
                var submissionMPSTypes = new List<SubmissionMPSType>
                                    {
                                        SubmissionMPSType.Assign
                                    };
                foreach (var submission in smm.GetProcessingSubmissions(submissionMPSTypes,
                                                                        submissionMPSSubType,
                                                                        CaseTypeMPS.CaseNo))
                {
                    smm.UpdateSubmissionStatus(submission.SubmissionId, SubmissionStatus.Pending);
                }
            }
        }

        /// <summary>
        /// Handles at most one submission per call, picking the record type by AssignRecType, then
        /// schedules the next step. Any exception from the manager, the extractors or a
        /// subscriber's handler is caught here and leads to a retry after the short interval.
        /// </summary>
        private void GetNextPendingSubmmission(string submissionMPSSubType)
        {
            try
            {
                using (var smm = new SubmissionMPSManager(_quasaLin))
                {
                    SubmtMPS curSubmtMPS = smm.GetSubmissionNoClosedState(SubmissionMPSType.Assign,
                                                                             submissionMPSSubType,
                                                                             CaseTypeMPS.CaseNo);
                    if (curSubmtMPS != null)
                    {
                        string adminKey = curSubmtMPS.AdminKey;

                        // "A" records go out through AssignTransactionUpdate with assign report
                        // data, and "H" records go out through HistoryTransactionUpdate with
                        // history data; any other value fails the submission.
                        if (curSubmtMPS.AssignRecType == "A")
                        {
                            var reportExtractor = new AssignReportExtractor(_quasaLin,
                                                                        SubmissionMPSType.Assign);
                            AssignReportDTO assignReportDTO = reportExtractor.GetAssignData(adminKey);


                            // The status changes to Processing after extraction succeeds but
                            // before subscribers are told. If a handler throws, the submission
                            // stays Processing until a later empty poll resets it.
                            smm.UpdateSubmissionStatus(curSubmtMPS.SubmissionId, SubmissionStatus.Processing);

                            // Handlers run synchronously, so the next timer is armed only after
                            // every subscriber returns; with no subscribers, the submission is
                            // still marked Processing.
                            if (AssignTransactionUpdate != null)
                            {
                                AssignTransactionUpdate.Invoke(this, new AssignTransactionEventArgs(
                                                                         SubmissionMPSType.Assign,
                                                                         submissionMPSSubType,
                                                                         CaseTypeMPS.CaseNo,
                                                                         curSubmtMPS.SubmissionId, assignReportDTO,
                                                                         curSubmtMPS.AssignUnassign,
                                                                         curSubmtMPS.AssignType,
                                                                         curSubmtMPS.AssignDate,
                                                                         curSubmtMPS.AssignDutyTime,
                                                                         curSubmtMPS.AssignRecType));
                            }
                        }
                        else if (curSubmtMPS.AssignRecType == "H")
                        {
                            // Stays empty unless the history record's shift value is empty.
                            string shiftCode = string.Empty;

                            var reportExtractor = new HistoryReportExtractor(_quasaLin,
                                                                        SubmissionMPSType.Assign);

                            HistoryReportDTO historyReportDTO = reportExtractor.GetHistoryData(adminKey);

                            smm.UpdateSubmissionStatus(curSubmtMPS.SubmissionId, SubmissionStatus.Processing);

                            // Only when the record has no shift is a code looked up from current
                            // information, using the record's code type and keycode.
                            if (historyReportDTO.HistoryRecord.Shift.Value == string.Empty)
                            {
                                shiftCode = reportExtractor.GetShiftCodeFromCurInfo(historyReportDTO.HistoryRecord.CodeType.Value, 
                                                                                    historyReportDTO.HistoryRecord.Keycode.Value,
                                                                                    historyReportDTO.HistoryRecord.Shift.Value);
                            }

                            if (HistoryTransactionUpdate != null)
                            {
                                HistoryTransactionUpdate.Invoke(this, new HistoryTransactionEventArgs(
                                                                         SubmissionMPSType.Assign,
                                                                         submissionMPSSubType,
                                                                         CaseTypeMPS.CaseNo,
                                                                         curSubmtMPS.SubmissionId, historyReportDTO,
                                                                         curSubmtMPS.AssignUnassign,
                                                                         curSubmtMPS.AssignType,
                                                                         curSubmtMPS.AssignDate,
                                                                         curSubmtMPS.AssignDutyTime,
                                                                         curSubmtMPS.AssignRecType, shiftCode));
                            }

                        }
                        else
                        {
                            // The failed submission leaves the queue, and the loop still counts it
                            // as found, so the next lookup comes after the short interval.
                            smm.FailSubmission(curSubmtMPS.SubmissionId, "Unable to determine the assignment record type",
                                               SubmissionError.NotConfigured);
                        }

                        // For example, with a submission interval of 1000 and the default polling
                        // interval, the next lookup runs one second after a handled submission and
                        // five minutes after an empty one.
                        _foundAssignSubmission = true;
                        //Did we find one?  We need to process the next one
                        RestartTimer(_submissionTimerInterval);
                    }
                    else
                    {
                        _foundAssignSubmission = false;
                        //No Submissions left?  We need to wait longer to look for another one
                        RestartTimer(_pollingTimerInterval);
                    }
                }
            }
            catch (Exception)
            {
                // After an error, a lookup is treated as found, so OnSubmissionEvent skips the
                // Pending reset and retries after the short interval.
                _foundAssignSubmission = true;
                //Error finding a submission, so we need to keep looking
                RestartTimer(_submissionTimerInterval);
            }
        }

        #region Nested Type: AssignTransactionUpdateEventHandler

        /// <summary>
        /// Delegate for AssignTransactionUpdate event 
        /// </summary>
        /// <param name="source"> The source of the event. </param>
        /// <param name="e"> Assign Transaction Event Data </param>
        public delegate void AssignTransactionUpdateEventHandler(object source, AssignTransactionEventArgs e);

        /// <summary>
        /// Delegate for HistoryTransactionUpdate event 
        /// </summary>
        /// <param name="source"> The source of the event. </param>
        /// <param name="e"> History Transaction Event Data </param>
        public delegate void HistoryTransactionUpdateEventHandler(object source, HistoryTransactionEventArgs e);

        #endregion
    }

    /// <summary>
    /// Provides the args for an AssignTransactionUpdate event
    /// </summary>
    public class AssignTransactionEventArgs : EventArgs
    {
        /// <summary>
        /// Copies the submission's identity, its extracted assign report and its assignment fields
        /// for the subscriber; the case type is stored only in a private field.
        /// </summary>
        public AssignTransactionEventArgs(SubmissionMPSType submissionMPSType, string submissionMPSSubType, CaseTypeMPS caseTypeMP, string submissionID, AssignReportDTO assignReportDTO,
                                          string assignUnassign, string assignType, string assignDate, string assignDutyTime, string assignRecType)
        {
            SubmissionMPSType = submissionMPSType;
            SubmissionMPSSubType = submissionMPSSubType;
            CaseTypeMPS = caseTypeMP;
            SubmissionID = submissionID;
            AssignReportDTO = assignReportDTO;
            AssignUnassign = assignUnassign;
            AssignType = assignType;
            AssignDate = assignDate;
            AssignDutyTime = assignDutyTime;
            AssignRecType = assignRecType;
        }

        #region Public properties

        public SubmissionMPSType SubmissionMPSType;

        public string SubmissionMPSSubType;

        private CaseTypeMPS CaseTypeMPS;

        public string SubmissionID;

        public AssignReportDTO AssignReportDTO;

        public string AssignUnassign;

        public string AssignType;

        public string AssignDate;

        public string AssignDutyTime;

        public string ShiftCode;

        public string AssignRecType;

        #endregion
    }

    /// <summary>
    /// Provides the args for a HistoryTransactionUpdate event
    /// </summary>
    public class HistoryTransactionEventArgs : EventArgs
    {
        /// <summary>
        /// Same data as the assign event, but with the history report and the shift code worked out
        /// during extraction, which may be empty.
        /// </summary>
        public HistoryTransactionEventArgs(SubmissionMPSType submissionMPSType, string submissionMPSSubType, CaseTypeMPS caseTypeMP, string submissionID, HistoryReportDTO historyReportDTO,
                                          string assignUnassign, string assignType, string assignDate, string assignDutyTime, string assignRecType, string shiftCode)
        {
            SubmissionMPSType = submissionMPSType;
            SubmissionMPSSubType = submissionMPSSubType;
            CaseTypeMPS = caseTypeMP;
            SubmissionID = submissionID;
            HistoryReportDTO = historyReportDTO;
            AssignUnassign = assignUnassign;
            AssignType = assignType;
            AssignDate = assignDate;
            AssignDutyTime = assignDutyTime;
            ShiftCode = shiftCode;
            AssignRecType = assignRecType;
        }

        #region Public properties

        public SubmissionMPSType SubmissionMPSType;

        public string SubmissionMPSSubType;

        private CaseTypeMPS CaseTypeMPS;

        public string SubmissionID;

        public HistoryReportDTO HistoryReportDTO;

        public string AssignUnassign;

        public string AssignType;

        public string AssignDate;

        public string AssignDutyTime;

        public string ShiftCode;

        public string AssignRecType;

        #endregion
    }
}
