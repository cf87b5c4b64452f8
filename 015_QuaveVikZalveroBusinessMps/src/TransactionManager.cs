/*
 * Drives a timer-based loop that hands waiting submissions, one at a time, to subscribers of
 * TransactionUpdate. GetSubmissions stores the filter, returns submissions in Processing to
 * Waiting, then runs the first pass on the caller's thread; each later pass runs from the one-shot
 * timer's Elapsed callback. A pass takes the most recent waiting submission, extracts its call
 * data with CallReportExtractor, marks it Processing, raises the event and re-arms the timer with
 * either the short submission interval or the longer polling interval. StopSubmissions and Dispose
 * set the stopped flag so no pass re-arms the timer.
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
    public class TransactionManager : IDisposable
    {
         #region Properties

        private QuasaLin _quasaLin;
        private bool _disposed;
        /// <summary>
        /// The flag is volatile because Elapsed runs on a thread-pool thread, while StopSubmissions
        /// and Dispose may be called from another thread.
        /// </summary>
        private volatile bool _stopped;
        private Timer _submissionTimer;
        private double _submissionTimerInterval;
        private double _pollingTimerInterval;
        private int _submissionThrottleValue;
        /// <summary>
        /// Counts submissions handed out since the last pause or idle poll. It is reset to zero
        /// whenever the polling interval is chosen.
        /// </summary>
        private int _submissionCounter;
        private SubmissionMPSType _submissionMPSType;
        private string _submissionMPSSubType;
        private CaseTypeMPS _caseTypeMPS;

        #endregion Properties

        #region Construction

        public TransactionManager(QuasaLin quasaLin)
        {
            _quasaLin = quasaLin;
            _submissionTimer = new Timer();
            _submissionTimer.Elapsed += OnSubmissionEvent;
            // The timer is one-shot: it fires once per arming, and each pass decides whether and
            // when to arm it again. A timer pass therefore does not start while the previous timer
            // pass is still running.
            _submissionTimer.AutoReset = false;
            _submissionTimer.Enabled = false;

        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes all managed and unmanaged resources associated w/ the class
        /// </summary>
        /// <param name="disposing"></param>
        protected internal void Dispose(bool disposing)
        {
            // Repeat calls do nothing. The timer is stopped and disposed; the environment reference
            // is only dropped, since it was passed in by the caller.
            if (!this._disposed)
            {
                if (disposing)
                {
                    _stopped = true;
                    _submissionTimer.Stop();
                    _submissionTimer.Dispose();
                    if (_quasaLin != null)
                    {
                        _quasaLin = null;
                    }
                }

                this._disposed = true;
            }
        }
        #endregion Construction

        #region Methods
        /// <summary>
        /// Applies throttling if greater than 0, aka after this many submissions are completed
        /// the manager pauses for the polling interval
        /// </summary>
        public int SubmissionThrottleValue
        {
            get { return _submissionThrottleValue; }
            set { _submissionThrottleValue = value; }
        }

        /// <summary>
        /// Stops submitting calls
        /// </summary>
        public void StopSubmissions()
        {
            _stopped = true;
            // Disabling cancels a pending fire. A pass that is already running sees the flag and
            // leaves the timer off.
            _submissionTimer.Enabled = false;
        }

        public delegate void TransactionUpdateEventHandler(object source, TransactionEventArgs e);

        public event TransactionUpdateEventHandler TransactionUpdate;


        private void OnSubmissionEvent(object source, ElapsedEventArgs e)
        {
            // Uses the filter saved by the last GetSubmissions call.
            GetNextPendingSubmmission(_submissionMPSType, _submissionMPSSubType, _caseTypeMPS);
        }

        /// <summary>
        /// The default polling interval of 300000 ms is five minutes. Both intervals go straight
        /// into Timer.Interval, which rejects values of zero or less.
        /// </summary>
        public void GetSubmissions(double submissionTimerInterval, SubmissionMPSType submissionMPSType, string submissionMPSSubType, CaseTypeMPS caseTypeMPS, double pollingTimerInterval = 300000)
        {
            _submissionMPSType = submissionMPSType;
            _submissionMPSSubType = submissionMPSSubType;
            _caseTypeMPS = caseTypeMPS;
            _submissionTimerInterval = submissionTimerInterval;
            _pollingTimerInterval = pollingTimerInterval;
            _stopped = false;

            // Any submission already in Processing for this filter is put back to Waiting before
            // the first pick, so it becomes eligible again.
            SetSubmissionsToPending(submissionMPSType, submissionMPSSubType, caseTypeMPS);
            // The first pass runs synchronously on the caller's thread, so a raised event and any
            // exception handling happen before GetSubmissions returns.
            GetNextPendingSubmmission(submissionMPSType, submissionMPSSubType, caseTypeMPS);

        }

        private void SetSubmissionsToPending(SubmissionMPSType submissionMPSType, string submissionMPSSubType, CaseTypeMPS caseTypeMPS)
        {
            using (SubmissionMPSManager submissionMPSManager = new SubmissionMPSManager(_quasaLin))
            {
                List<SubmissionMPSType> submissionMPSTypeTypes = new List<SubmissionMPSType>() { submissionMPSType };

                var submissions = submissionMPSManager.GetProcessingSubmissions(submissionMPSTypeTypes, submissionMPSSubType, caseTypeMPS);

                foreach (SubmtMPS submission in submissions)
                {
                    submissionMPSManager.UpdateSubmissionStatus(submission.SubmissionId, SubmissionStatus.Waiting);
                }
            }
        }

        private void GetNextPendingSubmmission(SubmissionMPSType submissionMPSType, string submissionMPSSubType, CaseTypeMPS caseTypeMPS)
        {
            try
            {
                using (SubmissionMPSManager submissionMPSManager = new SubmissionMPSManager(_quasaLin))
                {
                    SubmtMPS submission = submissionMPSManager.GetMostRecentWaitingSubmission(submissionMPSType, submissionMPSSubType, caseTypeMPS, true);

                    if (submission != null)
                    {
                        CallReportExtractor callReportExtractor = new CallReportExtractor(_quasaLin, submissionMPSType);
                        // If the call cannot be extracted, for example when no dispatch record
                        // exists, the exception skips the status update and the event and goes to
                        // the catch below.
                        CallReportDTO callReportDTO = callReportExtractor.GetCallData(submission.Casenumber);

                        // Status moves to Processing only after extraction has succeeded, and
                        // before subscribers are told.
                        submissionMPSManager.UpdateSubmissionStatus(submission.SubmissionId, SubmissionStatus.Processing);

                        if (TransactionUpdate != null)
                            TransactionUpdate(this, new TransactionEventArgs(submissionMPSType, submissionMPSSubType, caseTypeMPS, submission.SubmissionId, callReportDTO));

                        _submissionCounter++;

                        // Throttle example: with a value of 3, the first and second submissions
                        // re-arm with the submission interval, and the third switches to the
                        // polling interval and resets the counter. A value of zero or less
                        // disables throttling.
                        if (_submissionThrottleValue > 0 && _submissionCounter >= _submissionThrottleValue)
                        {
                            _submissionTimer.Interval = _pollingTimerInterval;
                            _submissionCounter = 0;
                            _submissionTimer.Enabled = !_stopped;
                        }
                        else
                        {
                            _submissionTimer.Interval = _submissionTimerInterval;
                            _submissionTimer.Enabled = !_stopped;
                        }
                    }
                    else
                    {
                        // When nothing is waiting, the timer waits the polling interval before
                        // looking again, and the throttle count starts fresh.
                        _submissionTimer.Interval = _pollingTimerInterval;
                        _submissionCounter = 0;
                        _submissionTimer.Enabled = !_stopped;
                    }
                }
            }
            catch
            {
                // Any failure, including one thrown by an event handler after the status changed,
                // retries after the short submission interval rather than the polling interval.
                _submissionTimer.Interval = _submissionTimerInterval;
                _submissionTimer.Enabled = !_stopped;
            }
        }
        #endregion Methods
    }
}
