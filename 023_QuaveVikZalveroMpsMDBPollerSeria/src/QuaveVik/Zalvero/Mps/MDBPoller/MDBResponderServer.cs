/*
 * Keeps the latest police or fire record for one responder and works out which configured status
 * triggers the newest change fired. Each Update call first rebuilds the per-trigger result list.
 * If the raw record buffer differs from the stored one, it runs the trigger checks against the old
 * status and then clones the new record over the stored one. The owning collection reads
 * TriggerFound and ResponderTriggerFound right after an Update and either publishes the responder
 * at once or calls StartDelay. In the delayed case the one-shot timer later posts a
 * DispatchResponderSendEventArgs on the shared EventBoard so the publishing happens then.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Timers;
using System.Diagnostics;
using QuaveVik.Zalvero.Common.CommonTypes;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Mps.MDBPoller.Serializer;
using UnitReportDTO = QuaveVik.Zalvero.Mps.ReportObjects.UnitReportDTO;
using System.Diagnostics.CodeAnalysis;
using QuaveVik.Zalvero.Mps.MDBPoller.Triggers;
using QuaveVik.Zalvero.State.Generic.TraceListener;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Events.MDBPoller;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.Common.Enumerations;
namespace QuaveVik.Zalvero.Mps.MDBPoller
{
    /// <summary>
    /// The instance subscribes itself to the EventBoard in its constructor, but the only board
    /// event it acts on is TraceOnEventArgs.
    /// </summary>
    public class MDBResponderServer : IEventBoardSubscriber
    {
        #region Members
        private bool _disposed = false;
        private string _mpsDataPath = string.Empty;
        private string _mResponderID = string.Empty;
        private string _mResponderCodeType = string.Empty;
        private string _mResponderCode = string.Empty;
        private string _mResponderShift = string.Empty;
        private string _mLastCallNumber = string.Empty;
        private string _mCurrentCallNumber = string.Empty;
        private EventBoard _eventBoard;
        /// <summary>
        /// Configured triggers shared with the owning collection; this class only reads them.
        /// </summary>
        private List<ResponderTrigger> _responderTriggers;
        /// <summary>
        /// One entry per configured trigger, carrying only its TriggerID plus whatever status flags
        /// the last Update set to "Y"; rebuilt from scratch at the start of every Update.
        /// </summary>
        private List<ResponderTrigger> _responderTriggersFound;

        private ResponderTable _mResponderTable;
        /// <summary>
        /// True only when the last Update saw a different record buffer; an identical buffer resets
        /// it to false.
        /// </summary>
        private bool _mResponderChanged = false;
        private Fireinfo _mFireInfo;
        private Curinfo _mCurInfo;
        private bool _mTriggerFound = false;
        private bool _traceOn;
        /// <summary>
        /// One-shot delay used for dispatch triggers; the Elapsed handler disables it, so it fires
        /// once per StartDelay.
        /// </summary>
        private System.Timers.Timer _dispatchTimer;

        #endregion
        #region ColumnDefs

        #region RRESPDAT

        private const string cRDTagResponderId = "RESPID  ";
        private const string cRDTagResponderExists = "RESPXIST";
        private const string cRDTagResponderLastCall = "RESPLCAL";

        #endregion
        #region CURINFO

        private const string cRDTagCurInfo = "CURINFO ";

        #endregion
        #region FIREINFO

        private const string cRDTagFireInfo = "FIREINFO";
        private const string cMDBDataDelimeter = "çºìâð";

        #endregion
        #endregion
        #region Constructor

        /// <summary>
        /// Builds the empty result list before any record arrives, so ResponderTriggerFound is
        /// never null after construction. Both records trim their fields automatically.
        /// </summary>
        public MDBResponderServer(EventBoard eventBoard, string mPSDataPath, List<ResponderTrigger> responderTriggers)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            this._mpsDataPath = mPSDataPath;

            this._responderTriggers = responderTriggers;
            SetUpResponderTriggersFound();

            _mCurInfo = new Curinfo();
            _mCurInfo.AutoTrimFields = true;
            _mFireInfo = new Fireinfo();
            _mFireInfo.AutoTrimFields = true;
            _dispatchTimer = new System.Timers.Timer();
            _dispatchTimer.Elapsed += new ElapsedEventHandler(OnDispatchTimer_Elapsed);

        }

        #endregion
        #region Properties

        /// <summary>
        /// True if either the police or the fire record holds a panic date or time; both records
        /// are checked whichever table was updated last.
        /// </summary>
        public bool IsInPanic
        {
            get
            {
                bool inPanic = false;
                if (!string.IsNullOrEmpty(_mCurInfo.PanicDate) || !string.IsNullOrEmpty(_mCurInfo.PanicTime))
                {
                    inPanic = true;
                }
                else if (!string.IsNullOrEmpty(_mFireInfo.PanicDate) || !string.IsNullOrEmpty(_mFireInfo.PanicTime))
                {
                    inPanic = true;
                }
                return inPanic;
            }
        }

        public string ResponderID
        {
            get
            {
                return _mResponderID;
            }
        }

        /// <summary>
        /// Prefers the call the unit is on now and falls back to the previous one. Example:
        /// ONCALLNUM going from "100" to "" leaves current "" and last "100", so this returns
        /// "100".
        /// </summary>
        public string CallNumber
        {
            get
            {
                if (!String.IsNullOrEmpty(_mCurrentCallNumber))
                {
                    return _mCurrentCallNumber;
                }
                return _mLastCallNumber;
            }
        }

        public bool ResponderChanged
        {
            get { return _mResponderChanged; }
        }

        public bool TriggerFound
        {
            get { return _mTriggerFound; }
        }

        public List<ResponderTrigger> ResponderTriggerFound
        {
            get { return _responderTriggersFound; }
        }
        #endregion        
        #region private methods

        /// <summary>
        /// Returns a new unit report
        /// </summary>
        /// <returns></returns>
        public UnitReportDTO GetResponderData()
        {
            // The table enum is passed as its integer value in string form; the code type, code
            // and shift come from the substrings parsed in the last changed Update.
            UnitReportDTO responder = UnitReportMapper.MapSubmissionResponder(_mResponderID, CallNumber, ((int)_mResponderTable).ToString(), _mResponderCodeType, _mResponderCode, _mResponderShift);
            responder.CurInfoRecord = UnitReportMapper.MapSubmissionCurInfoRecord(_mCurInfo);
            responder.FireInfoRecord = UnitReportMapper.MapSubmissionFireInfoRecord(_mFireInfo);
           return responder;
        }

        /// <summary>
        /// Returns a new unit report in the ZALVERO DTO format
        /// </summary>
        /// <returns></returns>
        public ResponderDTO GetResponderDTO()
        {
            // Returns null until an Update with a changed record has set the table to Police or
            // Fire; only the record of that table is wrapped.
            ResponderDTO responder = null;
            if (_mResponderTable == ResponderTable.Police)
            {
                responder = new ResponderDTO(_mCurInfo);
            }
            else if (_mResponderTable == ResponderTable.Fire)
            {
                responder = new ResponderDTO(_mFireInfo);
            }
            return responder;
        }

        /// <summary>
        /// Handles a police-side record. Trigger state is reset even when nothing changed, so a
        /// repeated identical record always reports TriggerFound false and all flags unset.
        /// </summary>
        public void Update(string responderID, Curinfo curInfoRec)
        {
            try
            {
                _mTriggerFound = false;
                _responderTriggersFound = null;
                SetUpResponderTriggersFound();

                // The whole raw buffer is compared, so a change in any field counts as a change,
                // not only the status or call number.
                if (_mCurInfo.tRecBuffer != curInfoRec.tRecBuffer)
                {
                    _mResponderChanged = true;

                    // Only a change in ONCALLNUM moves the call numbers. Example: stored "100",
                    // incoming "200" gives last "100" and current "200".
                    if (_mCurInfo.ONCALLNUM != curInfoRec.ONCALLNUM)
                    {
                        _mLastCallNumber = _mCurInfo.ONCALLNUM;
                        _mCurrentCallNumber = curInfoRec.ONCALLNUM;
                    }

                    foreach (ResponderTrigger trigger in _responderTriggers)
                    {
                        // Records of unit type "F" or "E" never fire police triggers here, even
                        // when they arrive through this overload.
                        if ((curInfoRec.UnitType != "F" && curInfoRec.UnitType != "E") &&
                            trigger.IncludePolice == "Y")
                        {
                            // Must run before tClone below, because it compares the stored old
                            // status with the incoming one. Cloning first would make the two
                            // statuses equal and hide every status trigger.
                            CheckResponderStatusTriggers(_mCurInfo.CurrentUnitStatus, curInfoRec.CurrentUnitStatus, trigger); 
                        }

                    }

                    _mCurInfo.tClone(curInfoRec);
                    _mResponderID = responderID;

                    _mResponderTable = ResponderTable.Police;
                    _mResponderCodeType = GetCodeTypeFromResponderID(responderID);
                    _mResponderCode = GetCodeFromResponderID(responderID);
                    _mResponderShift = GetShiftFromResponderID(responderID);

                }
                else
                {
                    _mResponderChanged = false;
                }

            }
            catch (Exception ex)
            {
                // Exceptions are posted to the board as error traces and not rethrown, so the
                // caller sees whatever partial state was reached before the failure.
                _eventBoard.PostEvent(this, new State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("MDBResponderServer", "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode().ToString() + " : Update(CurInfo) - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Copies only TriggerID into each blank entry, so every flag starts unset. The list keeps
        /// the same order and count as the configured triggers.
        /// </summary>
        private void SetUpResponderTriggersFound()
        {
            ResponderTrigger elletecTriggerFound = null;
            _responderTriggersFound = new List<ResponderTrigger>();

            foreach(ResponderTrigger trigger in _responderTriggers)
            {
                elletecTriggerFound = new ResponderTrigger();
                elletecTriggerFound.TriggerID = trigger.TriggerID;
                _responderTriggersFound.Add(elletecTriggerFound);
                elletecTriggerFound = null;
            }
            
        }

        /// <summary>
        /// Finds the result slot whose TriggerID matches. With duplicate IDs, the first slot wins
        /// and collects the flags of all of them. If no slot matches, nothing is set.
        /// </summary>
        private void CheckResponderStatusTriggers(string OldUnitStatus, string NewUnitStatus, ResponderTrigger responderTrigger)
        {
            int TriggerCount = -1;
            for (int i = 0; i < _responderTriggersFound.Count; i++)
            {
                if (responderTrigger.TriggerID == _responderTriggersFound[i].TriggerID)
                {
                    TriggerCount = i;
                    break;
                }
            }

            if (TriggerCount > -1)
            {
                // An AnyChange trigger fires on any buffer change, even when the status is the
                // same, and then skips the per-status flags.
                if (responderTrigger.AnyChange == "Y")
                {
                    _responderTriggersFound[TriggerCount].AnyChange = "Y";
                    _mTriggerFound = true;
                    return;
                    
                }
                
                if (OldUnitStatus != NewUnitStatus) // no changes no trigger found
                {
                    // Each known status code sets one flag and TriggerFound. Both "4" and "P" map
                    // to BackInService, and unknown codes set nothing. Example: old "E", new "A"
                    // sets Arrive to "Y".
                    switch (NewUnitStatus)
                    {
                        case "D": // Dispatch
                            {
                                _responderTriggersFound[TriggerCount].Dispatch = "Y";
                                _mTriggerFound = true;
                                break;
                            }
                        case "E": // enroute
                            {
                                _responderTriggersFound[TriggerCount].Enroute = "Y";
                                _mTriggerFound = true;
                                break;
                            }
                        case "A":
                            {
                                _responderTriggersFound[TriggerCount].Arrive = "Y";
                                _mTriggerFound = true;
                                break;
                            }
                        case "C":// clear
                            {
                                _responderTriggersFound[TriggerCount].Clear = "Y";
                                _mTriggerFound = true;
                                break;
                            }
                        case "1":// atHospital
                            {
                                _responderTriggersFound[TriggerCount].ArriveAtHospital = "Y";
                                _mTriggerFound = true;
                                break;
                            }
                        case "2":
                            {
                                _responderTriggersFound[TriggerCount].ClearHospital = "Y";
                                _mTriggerFound = true;
                                break;
                            }
                        case "3":
                            {
                                _responderTriggersFound[TriggerCount].InQuarters = "Y";
                                _mTriggerFound = true;
                                break;
                            }
                        case "4":
                        case "P":
                            {
                                _responderTriggersFound[TriggerCount].BackInService = "Y";
                                _mTriggerFound = true;
                                break;
                            }
                        default:
                            break;

                    }
                }
            }

        }

        /// <summary>
        /// Fire-side counterpart of the police Update, with the same reset, compare,
        /// check-then-clone order.
        /// </summary>
        public void Update(string responderID, Fireinfo fireInfoRec)
        {

            try
            {
                _mTriggerFound = false;
                _responderTriggersFound = null;
                SetUpResponderTriggersFound();

                if (_mFireInfo.tRecBuffer != fireInfoRec.tRecBuffer)
                {
                    _mResponderChanged = true;
                    _mResponderID = responderID;

                    if (_mFireInfo.ONCALLNUM != fireInfoRec.ONCALLNUM)
                    {
                        _mLastCallNumber = _mFireInfo.ONCALLNUM;
                        _mCurrentCallNumber = fireInfoRec.ONCALLNUM;
                    }

                    foreach (ResponderTrigger trigger in _responderTriggers)
                    {
                        // Units with ApparatusType "E" are checked only against IncludeEMS, and
                        // every other apparatus type only against IncludeFire.
                        if (((fireInfoRec.ApparatusType != "E") && trigger.IncludeFire == "Y") ||
                            ((fireInfoRec.ApparatusType == "E") && trigger.IncludeEMS == "Y"))
                        {
                            CheckResponderStatusTriggers(_mFireInfo.CurrentUnitStatus, fireInfoRec.CurrentUnitStatus, trigger); 
                        }
                    }

                    _mFireInfo.tClone(fireInfoRec);

                    _mResponderTable = ResponderTable.Fire;
                    _mResponderCodeType = GetCodeTypeFromResponderID(responderID);
                    _mResponderCode = GetCodeFromResponderID(responderID);
                    _mResponderShift = GetShiftFromResponderID(responderID);
                }
                else
                {
                    _mResponderChanged = false;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("MDBResponderServer", "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode().ToString() + " : Update(FireInfo) - Exception", ex.ToString(), TraceLevel.Error));
            }

        }

        /// <summary>
        /// Parses fixed positions of the ID. Example: "XP1234567A" (length 10) gives code type "P"
        /// at index 1, code "1234567" from indexes 2 to 8, and shift "A" at index 9. IDs too short
        /// for a field get an empty string for that field.
        /// </summary>
        private string GetShiftFromResponderID(string responderID)
        {
            if (responderID.Length > 9)
            {
                return responderID.Substring(9, 1);
            }
            return string.Empty;

        }

        private string GetCodeFromResponderID(string responderID)
        {
            if (responderID.Length > 8)
            {
                // Takes seven characters starting at index 2 and trims padding, so "XPAB     Q"
                // yields code "AB".
                return responderID.Substring(2, 7).Trim();
            }
            return string.Empty;
        }

        private string GetCodeTypeFromResponderID(string responderID)
        {
            if (responderID.Length > 1)
            {
                return responderID.Substring(1, 1);
            }
            return string.Empty;
        }
        #endregion
        #region Events
        public void EventBoard_EventPosted(Object sender, EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }
        #endregion Events

        #region OnEvent
        protected void OnTraceOn(Object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        #endregion

        #region
        /// <summary>
        /// Clears only the previous call number, so CallNumber then returns the current number, or
        /// an empty string if there is none.
        /// </summary>
        internal void ClearRecentCallNumber()
        {
            _mLastCallNumber = String.Empty;
        }

        void OnDispatchTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Disabling first makes the timer fire once. The dispatch event then carries the
            // responder ID and call number as they stand when the timer fires, not when the delay
            // started.
            _dispatchTimer.Enabled = false;

            _eventBoard.PostEvent(this, new State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("MDBResponderServer", "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode().ToString() + " : OnDispatchTimer_Elapsed", "ResponderID=" + ResponderID + " CallNumber-" + CallNumber, TraceLevel.Info));
            // The owning collection handles this event by looking up the ID and publishing the
            // responder.
            _eventBoard.PostEvent(this, new DispatchResponderSendEventArgs(ResponderID, CallNumber));
        }

        /// <summary>
        /// The interval is in milliseconds, as used by System.Timers.Timer.
        /// </summary>
        internal void StartDelay(int dispatchDelayInterval)
        {
            _dispatchTimer.Interval = dispatchDelayInterval;
            _dispatchTimer.Enabled = true;
            _eventBoard.PostEvent(this, new State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("MDBResponderServer", "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode().ToString() + " : StartDelay", "DelayInterval=" + dispatchDelayInterval.ToString() + " ResponderID-" + _mResponderID, TraceLevel.Info));
            
        }


        #region IDisposable Members

        /// <summary>
        /// Calls the local Dispose method.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);

        }

        /// <summary>
        /// Implements IDisposable.
        /// Do not make this method virtual.
        /// A derived class should not be able to override this method.
        /// </summary>
        protected internal void Dispose(bool disposing)
        { 
        // Check to see if Dispose has already been called.
            if (!this._disposed)
            {
                if (disposing)
                {
                    // The Elapsed handler is detached before the timer is disposed, so a late tick
                    // cannot post a dispatch event for a disposed responder.
                    if (_dispatchTimer != null)
                    {
                        _dispatchTimer.Enabled = false;
                        _dispatchTimer.Elapsed -= new ElapsedEventHandler(OnDispatchTimer_Elapsed);
                        _dispatchTimer.Dispose();
                        _dispatchTimer = null;
                    }

                    // Both records are disposed and set to null, so properties that read them
                    // cannot be used after Dispose.
                    if (_mFireInfo != null)
                    {
                        _mFireInfo.Dispose();
                        _mFireInfo = null;
                    }
                    
                    if (_mCurInfo != null)
                    {
                        _mCurInfo.Dispose();
                        _mCurInfo = null;
                    }
                }

                // Note that this is not thread safe.
                // Another thread could start disposing the object
                // after the managed resources are disposed,
                // but before the disposed flag is set to true.
                // Hence, don't reset the 'disposed' flag.
                this._disposed = true;
            }
        }
        #endregion

        #endregion
    }
}
