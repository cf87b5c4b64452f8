/*
 * Keeps a cached copy of one call's records (dispatch, open call, EMD and several child-row lists
 * read from the call database) and works out which configured call triggers fired since the last
 * check. Load clears the cached dispatch and open call and then runs an Update. The Update
 * overloads compare whole record buffers against the cache, set flags in a per-call list that
 * mirrors the configured triggers by index, copy the new records into the cache, and then hand off
 * to CheckCallForOtherTriggers, which compares child collections one category at a time and stops
 * at the first change. Callers read TriggerFound and CallTriggerFound after an Update, because
 * both are rebuilt at the start of the next one. Each public and helper method catches its own
 * exceptions and posts them as error trace events to the shared EventBoard, which this object also
 * listens to for trace switching.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Mps.MDBPoller.Enums;
using QuaveVik.Zalvero.Mps.MDBPoller.Triggers;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.Mps.MDBPoller
{
    #region MDBCallServer

    /// <summary>
    /// Implements IEventBoardSubscriber so the board can deliver trace events to it; the instance
    /// registers itself in its constructor and so receives events as soon as it is built.
    /// </summary>
    public class MDBCallServer : IEventBoardSubscriber
    {
        #region Private Vars

        string _mpsDataPath = string.Empty;
        bool _disposed;
	    /// <summary>
	    /// Used in two directions: every catch block posts an error trace here, and
	    /// EventBoard_EventPosted receives events from it.
	    /// </summary>
	    EventBoard _eventBoard;
	    /// <summary>
	    /// Source of fresh records; each Update overload and CheckCallForOtherTriggers reads the
	    /// current state of the call from it by call number.
	    /// </summary>
	    CallDB _odb;
	    /// <summary>
	    /// Reset to false at the start of each record Update; once true, CheckCallForOtherTriggers
	    /// skips every remaining category, so at most one child category is reported per update.
	    /// </summary>
	    private bool _foundCallTrigger = false;
	    /// <summary>
	    /// Configured triggers as handed to the constructor; this class only reads them, and their
	    /// order fixes the index of each matching entry in _callTriggersFound.
	    /// </summary>
	    private List<CallTrigger> _callTriggers;
	    /// <summary>
	    /// Per-update result list, one entry per configured trigger at the same index; stays null
	    /// until the first record Update builds it.
	    /// </summary>
	    private List<CallTrigger> _callTriggersFound;

        /// <summary>
        /// When false, CallExists reports true without looking at mCallExists.
        /// </summary>
        public bool requiresControlRecord = false;
        /// <summary>
        /// Set to true when an update sees CompleteYN move from "N" to any other value; nothing in
        /// this class sets it back to false.
        /// </summary>
        public bool isRecentCall = false;

        // Support testing to see if the call has actually been created / is open
		private bool mCallExists = false;

		/// <summary>
		/// Set only by the Load overloads; Update(string) compares against it before reloading.
		/// </summary>
		private string mCallNum = string.Empty;

		/// <summary>
		/// Guard flag: a record Update that finds it set returns false at once. Every path out of
		/// the record Update methods clears it again, including the early future-call returns and
		/// the catch blocks.
		/// </summary>
		private bool InUpdate = false;

		// Debugging / Trace
	    private bool _traceOn;

        /// <summary>
        /// Cached dispatch from the last update; compared against the incoming record and then
        /// overwritten with tClone, so comparisons always see the previous state.
        /// </summary>
        private Dispatch mDispatch = null;
        /// <summary>
        /// Cached open-call record; its buffer being blank is what the Update methods treat as a
        /// newly created call.
        /// </summary>
        private OpenCall mOpenCall = null;
        /// <summary>
        /// Cached EMD record, compared near the end of the CheckCallForOtherTriggers chain.
        /// </summary>
        private CallEMD mCallEMD = null;

        /// <summary>
        /// Snapshots of the child rows seen at the last change; each list is replaced only when its
        /// own category is checked and found different.
        /// </summary>
        private List<Calllink> colCallLink = null;
        private List<E911Link> colE911Link = null;
        private List<Callnarr> colCallNarr = null;
        private List<Callprty> colCallParty = null;
        private List<Callveh> colCallVehicle = null;
        private List<Callloc> colCallLoc = null;
        private List<CLQInfo> colCLQInfo = null;
        private List<CADImage> colCADImage = null;
        private List<Poudisp> colPouDisp = null;
        private List<MPSCont> colMPSCont = null;
        private List<CallProt> colCallProtocol = null;

        #endregion

        #region Constructor(s) / Destructor

	    public MDBCallServer(EventBoard eventBoard, string mPSDataPath, CallDB odb, List<CallTrigger> callTriggers)
		{
            // The subscriber is added before the other fields are assigned, so the board holds a
            // reference to this instance from this point on.
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
		    _odb = odb;
		    _mpsDataPath = mPSDataPath;
		    _callTriggers = callTriggers;
		    // Left null so CallTriggerFound reports nothing until the first record Update runs
		    // SetUpCallTriggersFound.
		    _callTriggersFound = null;

            // The three record objects are created here, owned by this instance and released in
            // Dispose(bool).
            mDispatch = new Dispatch();
            mDispatch.AutoTrimFields = true;
            mOpenCall = new OpenCall();
            mOpenCall.AutoTrimFields = true;
            mCallEMD = new CallEMD();
            mCallEMD.AutoTrimFields = true;

            // All snapshot lists start empty: a call with no child rows then compares as
            // unchanged, while any rows found on the first check differ in count and count as a
            // change.
            colCallLink = new List<Calllink>();
            colE911Link = new List<E911Link>();
            colCallNarr = new List<Callnarr>();
            colCallParty = new List<Callprty>();
            colCallVehicle = new List<Callveh>();
            colCallLoc = new List<Callloc>();
            colCLQInfo = new List<CLQInfo>();
            colCADImage = new List<CADImage>();
            colPouDisp = new List<Poudisp>();
            colMPSCont = new List<MPSCont>();
            colCallProtocol = new List<CallProt>();
        }			

        #endregion

        #region Properties

        /// <summary>
        /// Returns the number given to the last Load; empty until Load is called.
        /// </summary>
        public string CallNum
        {
            get { return mCallNum; }
        }

        public bool IsOpen
        {
            get
            {
                // Anything other than "Y" or "F" counts as open, for example "N", a blank or any
                // other code; so "Y" returns false and "N" returns true.
                if (mDispatch.CompleteYN != "Y" && mDispatch.CompleteYN != "F")
                    return true;
                else
                    return false;
            }
        }

		/// <summary>
		/// returns true only if the call quaified for use with the MPS - for firehouse this means had a control record
		/// </summary>
	    public bool CallExists
	    {
	        // For example, with requiresControlRecord true, this stays false until a record Update
	        // gets past its guard and sets mCallExists.
	        get { return ((!requiresControlRecord) || mCallExists); }
	    }

        public bool TriggerFound
        {
            // Reflects the most recent record Update, including any flag set by
            // CheckCallForOtherTriggers.
            get { return _foundCallTrigger;  }
        }

        public List<CallTrigger> CallTriggerFound
        {
            // The list is rebuilt by each record Update, so a caller holding this reference keeps
            // the previous update's results; null before the first update.
            get { return _callTriggersFound; }
        }

        #endregion

        public string GetDateTime()
        {
            // Date and time fields of the cached dispatch joined with no separator; an empty
            // string is returned if reading them throws.
            string dateTime = string.Empty;

            try
            {
                dateTime = mDispatch.CallDate + mDispatch.CallTime;
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBCallServer", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : GetDateTime - Exception", e.ToString(), TraceLevel.Error));
            }

            return dateTime;
        }

	    /// <summary>
	    /// Builds a fresh found-list in the same order as _callTriggers. Each entry copies only
	    /// TriggerID, so all other flags start at whatever a new CallTrigger holds and become "Y"
	    /// only when this update marks them. Update code relies on index i matching in both lists.
	    /// </summary>
	    private void SetUpCallTriggersFound()
	    {
	        CallTrigger found = null;
	        _callTriggersFound = new List<CallTrigger>();
	        foreach (CallTrigger trigger in _callTriggers)
	        {
	            found = new CallTrigger();
	            found.TriggerID = trigger.TriggerID;
	            _callTriggersFound.Add(found);
	            found = null;
	        }
	    }

        public CallDTO GetCallDTO()
        {
            // Built from the cached open call, so it reflects the last Update and not the
            // database.
            return new CallDTO(mOpenCall);
        }

		// NOTE - for now will always act on the CURRENT call
		/// <summary>
		/// To be called when the open call record has been updated -used in Firehouse hack 
		/// </summary>
        public bool Update(string callNum, OpenCall openCallRec)
		{
            // Open-call path: checks the future-call rule, refreshes the dispatch from the
            // database and compares it, compares the open-call record, and finally checks the
            // child categories. Returns true when the dispatch buffer changed, the open call
            // changed, a Created or AnyChange trigger fired, or CheckCallForOtherTriggers reported
            // a change; false on exceptions or when blocked by the guard or the future-call rule.
            bool retres = false;
		    bool openCallChanged = false;
            Dispatch newDispatch = null;

		    // Found state is reset at the start of every call, before the guard check, so a
		    // blocked call also clears the previous results.
		    _foundCallTrigger = false;
		    SetUpCallTriggersFound();
			try
			{
				if (InUpdate)
					return retres;

				InUpdate = true;
				// Any update that gets past the guard marks the call as existing for CallExists.
				mCallExists = true;

			    // For a future call, only triggers with IncludeFutureCalls set may fire. If none
			    // does, the update stops here without touching the cache, so the cached dispatch
			    // and open call stay as they were.
			    if (openCallRec != null && openCallRec.FutureCallYN == "Y")
			    {
			        // potential special future call trigger set
			        for (int i = 0; i < _callTriggers.Count; i++)
			        {
			            if (_callTriggers[i].IncludeFutureCalls == "Y")
			            {
			                _callTriggersFound[i].IncludeFutureCalls = "Y";
			                _foundCallTrigger = true;
			            }
			        }

			        if (!_foundCallTrigger)
			        {
                        InUpdate = false;
                        return false;
			        }

			    }


                // The dispatch is read with the call number inside the incoming open-call record,
                // not with the callNum argument, which is only used later for the child
                // categories.
                newDispatch = _odb.GetDispatch(openCallRec.CallNum);
                // Whole-record buffer comparison; any difference in any field marks the open call
                // as changed before the trigger flags are worked out.
                if (mDispatch.tRecBuffer != newDispatch.tRecBuffer)
			    {
                    openCallChanged = true;
			        // Compares the old cached status with the new one, so it fires only on the
			        // update where the call leaves "N"; a call that is already closed does not
			        // fire again.
			        if (mDispatch.CompleteYN == "N" && newDispatch.CompleteYN != "N")
			        {
                        isRecentCall = true;

                        for (int i = 0; i < _callTriggers.Count; i++)
                        {
                            // COMPLETED TRIGGER SET
                            if (_callTriggers[i].AnyChange == "Y" || _callTriggers[i].Closed == "Y")
                            {
                                _callTriggersFound[i].Closed = "Y";
                                _foundCallTrigger = true;
                            }
                        }
			        }
			        
                    // For each trigger: a location-only trigger (CallLocation "Y" and General "N")
                    // fires only when CheckForCallLocation finds an address or area field change;
                    // otherwise an AnyChange or General trigger fires on any dispatch change.
                    for (int i = 0; i < _callTriggers.Count; i++)
                    {
                        // CALL LOCATION TRIGGER SET
                        if (_callTriggers[i].CallLocation == "Y" && _callTriggers[i].General == "N")
                        {
                            if (CheckForCallLocation(newDispatch))
                            {
                                _callTriggersFound[i].CallLocation = "Y";
                                _foundCallTrigger = true;
                                openCallChanged = true; 
                            }
                        }
                        else if (_callTriggers[i].AnyChange == "Y" || _callTriggers[i].General == "Y")
                        {
                            _callTriggersFound[i].General = "Y";
                            _foundCallTrigger = true;
                        }
			        }
			        // The clone must come after CheckForCallLocation, which compares the incoming
			        // record with the still-old mDispatch; cloning first would make every location
			        // comparison equal.
			        mDispatch.tClone(newDispatch);
			    }
			    // Tested after the clone, so this is the status of the record just read.
			    if (mDispatch.CompleteYN == "N")
			    {
			        if (openCallRec.tRecBuffer != mOpenCall.tRecBuffer)
			        {
			            // A blank cached buffer means no open call has been stored since
			            // construction or the last Load, so the difference is reported as Created;
			            // otherwise it is reported only to AnyChange triggers.
			            if (mOpenCall.tRecBuffer.Trim() == string.Empty)
			            {
                            for (int i = 0; i < _callTriggers.Count; i++)
                            {
                                // CREATED OR ANY CHANGES TRIGGER SET
                                if (_callTriggers[i].AnyChange == "Y" || _callTriggers[i].Created == "Y")
                                {
                                    _callTriggersFound[i].Created = "Y";
                                    _foundCallTrigger = true;
                                    openCallChanged = true;
                                }
                            }
			            }
			            else
			            {
                            for (int i = 0; i < _callTriggers.Count; i++)
                            {
                                // ANY CHANGES TRIGGER SET
                                if (_callTriggers[i].AnyChange == "Y")
                                {
                                    _callTriggersFound[i].AnyChange = "Y";
                                    _foundCallTrigger = true;
                                    openCallChanged = true;
                                }
                            }
			            }

			            // Cache the new open call so the next update compares against it.
			            mOpenCall.tClone(openCallRec);
			        }
			    }
			    else
			    {
			        // For a completed call the incoming record is cleared before comparing, so the
			        // cache ends up as a cleared record; this also clears the caller's own object.
			        openCallRec.tClearRec();

			        if (openCallRec.tRecBuffer != mOpenCall.tRecBuffer)
			        {
			            openCallChanged = true;
			            mOpenCall.tClone(openCallRec);
			        }
			    }

                // Runs even when a dispatch or open-call trigger fired, but then skips each
                // category because _foundCallTrigger is already true and only returns false.
                bool otherCallTriggersSet = CheckCallForOtherTriggers(callNum);
			    InUpdate = false;

                // Guard is released before the result is formed, after all database reads for this
                // update have finished.
                retres = openCallChanged || otherCallTriggersSet;
			}
			catch (Exception e)
			{
                // Released here as well so an exception does not leave later updates blocked.
                InUpdate = false;
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBCallServer", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : Update(OpenCallRec) - Exception", e.ToString(), TraceLevel.Error));
			}

			return (retres);
		}

		/// <summary>
		/// Positional comparison used by every CollectionsDiffer method below: a different count is
		/// a change; with equal counts each pair at the same index is compared by record buffer.
		/// Two empty lists are equal, and [A,B] against [B,A] counts as a change. If either list is
		/// null the Count access throws, the error is posted and false is returned.
		/// </summary>
		private bool CollectionsDifferCallParty(List<Callprty> originalList, List<Callprty> newList)
		{
		    bool retres = false;

		    try
		    {
		        if (originalList.Count != newList.Count)
		        {
		            retres = true;
		        }
                else if (originalList.Count > 0)
                {
                    for (int i = 0; i < originalList.Count; i++)
                    {
                        if (originalList[i].tRecBuffer != newList[i].tRecBuffer)
                        {
                            retres = true;
                            break;
                        }
                    }
                }
		    }
		    catch (Exception e)
		    {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBCallServer", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : CollectionsDifferCallParty - Exception", e.ToString(), TraceLevel.Error));
            }


		    return retres;
		}		
		/// <summary>
		/// Same count-then-buffer-by-index rule as CollectionsDifferCallParty, for case links.
		/// </summary>
		private bool CollectionsDifferCallLink(List<Calllink> originalList, List<Calllink> newList)
		{
		    bool retres = false;

		    try
		    {
		        if (originalList.Count != newList.Count)
		        {
		            retres = true;
		        }
                else if (originalList.Count > 0)
                {
                    for (int i = 0; i < originalList.Count; i++)
                    {
                        if (originalList[i].tRecBuffer != newList[i].tRecBuffer)
                        {
                            retres = true;
                            break;
                        }
                    }
                }
		    }
		    catch (Exception e)
		    {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBCallServer", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : CollectionsDifferCallLink - Exception", e.ToString(), TraceLevel.Error));
            }


		    return retres;
		}		
		/// <summary>
		/// Same comparison rule, for narrative rows.
		/// </summary>
		private bool CollectionsDifferCallNarr(List<Callnarr> originalList, List<Callnarr> newList)
		{
		    bool retres = false;

		    try
		    {
		        if (originalList.Count != newList.Count)
		        {
		            retres = true;
		        }
                else if (originalList.Count > 0)
                {
                    for (int i = 0; i < originalList.Count; i++)
                    {
                        if (originalList[i].tRecBuffer != newList[i].tRecBuffer)
                        {
                            retres = true;
                            break;
                        }
                    }
                }
		    }
		    catch (Exception e)
		    {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBCallServer", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : CollectionsDifferCallNarr - Exception", e.ToString(), TraceLevel.Error));
            }


		    return retres;
		}		
		/// <summary>
		/// Same comparison rule, for the rows read by GetMPSContsForCall and checked under
		/// PhoneNumbers.
		/// </summary>
		private bool CollectionsDifferMPSCont(List<MPSCont> originalList, List<MPSCont> newList)
		{
		    bool retres = false;

		    try
		    {
                if (originalList.Count != newList.Count)
                {
                    retres = true;
                }
                else if (originalList.Count > 0)
                {
                    for (int i = 0; i < originalList.Count; i++)
                    {
                        if (originalList[i].tRecBuffer != newList[i].tRecBuffer)
                        {
                            retres = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBCallServer", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : CollectionsDifferMPSCont - Exception", e.ToString(), TraceLevel.Error));
            }


		    return retres;
		}
        /// <summary>
        /// Same comparison rule, for vehicle rows.
        /// </summary>
        private bool CollectionsDifferCallVehicle(List<Callveh> originalList, List<Callveh> newList)
		{
		    bool retres = false;

		    try
		    {
		        if (originalList.Count != newList.Count)
		        {
		            retres = true;
		        }
                else if (originalList.Count > 0)
                {
                    for (int i = 0; i < originalList.Count; i++)
                    {
                        if (originalList[i].tRecBuffer != newList[i].tRecBuffer)
                        {
                            retres = true;
                            break;
                        }
                    }
                }
		    }
		    catch (Exception e)
		    {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBCallServer", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : CollectionsDifferCallVehicle - Exception", e.ToString(), TraceLevel.Error));
            }


		    return retres;
		}
        /// <summary>
        /// Same comparison rule, for protocol rows.
        /// </summary>
        private bool CollectionsDifferCallProtocol(List<CallProt> originalList, List<CallProt> newList)
        {
            bool retres = false;

            try
            {
                if (originalList.Count != newList.Count)
                {
                    retres = true;
                }
                else if (originalList.Count > 0)
                {
                    for (int i = 0; i < originalList.Count; i++)
                    {
                        if (originalList[i].tRecBuffer != newList[i].tRecBuffer)
                        {
                            retres = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBCallServer", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : CollectionsDifferCallProtocol - Exception", e.ToString(), TraceLevel.Error));
            }


            return retres;
        }
		/// <summary>
		/// Same comparison rule, for location rows checked under LocationChange.
		/// </summary>
		private bool CollectionsDifferCallLocation(List<Callloc> originalList, List<Callloc> newList)
		{
		    bool retres = false;

		    try
		    {
                if (originalList.Count != newList.Count)
                {
                    retres = true;
                }
                else if (originalList.Count > 0)
                {
                    for (int i = 0; i < originalList.Count; i++)
                    {
                        if (originalList[i].tRecBuffer != newList[i].tRecBuffer)
                        {
                            retres = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBCallServer", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : CollectionsDifferCallLocation - Exception", e.ToString(), TraceLevel.Error));
            }


		    return retres;
		}
		/// <summary>
		/// Same comparison rule, for E911 link rows.
		/// </summary>
		private bool CollectionsDifferE911Link(List<E911Link> originalList, List<E911Link> newList)
		{
		    bool retres = false;

		    try
		    {
                if (originalList.Count != newList.Count)
                {
                    retres = true;
                }
                else if (originalList.Count > 0)
                {
                    for (int i = 0; i < originalList.Count; i++)
                    {
                        if (originalList[i].tRecBuffer != newList[i].tRecBuffer)
                        {
                            retres = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBCallServer", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : CollectionsDifferE911Link - Exception", e.ToString(), TraceLevel.Error));
            }


		    return retres;
		}
		/// <summary>
		/// Same comparison rule, for the rows read by GetPouDispsForCall.
		/// </summary>
		private bool CollectionsDifferPouDisp(List<Poudisp> originalList, List<Poudisp> newList)
		{
		    bool retres = false;

		    try
		    {
                if (originalList.Count != newList.Count)
                {
                    retres = true;
                }
                else if (originalList.Count > 0)
                {
                    for (int i = 0; i < originalList.Count; i++)
                    {
                        if (originalList[i].tRecBuffer != newList[i].tRecBuffer)
                        {
                            retres = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBCallServer", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : CollectionsDifferPouDisp - Exception", e.ToString(), TraceLevel.Error));
            }


		    return retres;
		}

		/// <summary>
		/// Checks child categories in a fixed order: narrative, case links, parties, phone numbers,
		/// vehicles, protocols, location changes, E911 links, EMD, then the GetPouDispsForCall
		/// rows. A category is read from the database only when no trigger has fired yet and some
		/// configured trigger asks for it. The first difference fires the trigger, replaces that
		/// snapshot and stops all later checks, so later categories are not refreshed on that pass.
		/// Returns true only if a category here found a difference.
		/// </summary>
		private bool CheckCallForOtherTriggers(string callNum)
		{
			bool retres = false;

			try
			{

                // CheckForCallTrigger passes when a trigger wants narrative or AnyChange, but
                // SetCallTrigger marks only entries whose CallNarrative is "Y"; a difference seen
                // through AnyChange alone still sets _foundCallTrigger and returns true.
                if (!_foundCallTrigger && CheckForCallTrigger(QueueTrigger.Narrative))
				{
					List<Callnarr> newCallNarrs = _odb.GetCallNarrsForCall(callNum);

					if (CollectionsDifferCallNarr(colCallNarr, newCallNarrs))
                    {
                        retres = true;
                        SetCallTrigger(QueueTrigger.Narrative);
                        _foundCallTrigger = true;
                        // The new list replaces the snapshot instead of being copied into it, so
                        // the snapshot is the list the database layer returned.
                        colCallNarr = newCallNarrs;
                    }
				}


                if (!_foundCallTrigger && CheckForCallTrigger(QueueTrigger.CaseLinks))
				{
                    List<Calllink> newCallLinks = _odb.GetCallLinksForCall(callNum);

                    if (CollectionsDifferCallLink(colCallLink, newCallLinks))
                    {
                        retres = true;
                        SetCallTrigger(QueueTrigger.CaseLinks);
                        _foundCallTrigger = true;
                        colCallLink = newCallLinks;
                    }
				}

                if (!_foundCallTrigger && CheckForCallTrigger(QueueTrigger.Parties))
				{

					List<Callprty> newCallParties = _odb.GetCallPrtysForCall(callNum);

					if (CollectionsDifferCallParty(colCallParty, newCallParties))
					{
                        retres = true;
                        SetCallTrigger(QueueTrigger.Parties);
                        _foundCallTrigger = true;
                        colCallParty = newCallParties;
					}
				}
                // Phone-number changes are detected through the rows from GetMPSContsForCall.
                if (!_foundCallTrigger && CheckForCallTrigger(QueueTrigger.PhoneNumbers))
                {

                    List<MPSCont> newCallConts = _odb.GetMPSContsForCall(callNum);

                    if (CollectionsDifferMPSCont(colMPSCont, newCallConts))
                    {
                        retres = true;
                        SetCallTrigger(QueueTrigger.PhoneNumbers);
                        _foundCallTrigger = true;
                        colMPSCont = newCallConts;
                    }
                }
                if (!_foundCallTrigger && CheckForCallTrigger(QueueTrigger.Vehicles))
				{
					List<Callveh> newCallVehicles = _odb.GetCallVehsForCall(callNum);

					if (CollectionsDifferCallVehicle(colCallVehicle, newCallVehicles))
					{
                        retres = true;
                        SetCallTrigger(QueueTrigger.Vehicles);
                        _foundCallTrigger = true;
                        colCallVehicle = newCallVehicles;
					}
				}

                if (!_foundCallTrigger && CheckForCallTrigger(QueueTrigger.Protocols))
				{
					List<CallProt> newCallProts = _odb.GetCallProtsForCall(callNum);

					if (CollectionsDifferCallProtocol(colCallProtocol, newCallProts))
					{
                        retres = true;
                        SetCallTrigger(QueueTrigger.Protocols);
                        _foundCallTrigger = true;
                        colCallProtocol = newCallProts;
					}
				}

                if (!_foundCallTrigger && CheckForCallTrigger(QueueTrigger.LocationChange))
				{

					List<Callloc> newCallLocations = _odb.GetCallLocsForCall(callNum);

					if (CollectionsDifferCallLocation(colCallLoc, newCallLocations))
					{
                        retres = true;
                        SetCallTrigger(QueueTrigger.LocationChange);
                        _foundCallTrigger = true;
                        colCallLoc = newCallLocations;
					}
				}

                // E911 links, EMD and the GetPouDispsForCall rows have no category of their own
                // here; they are read only when some trigger has AnyChange set and are reported as
                // AnyChange.
                if (!_foundCallTrigger && CheckForCallTrigger(QueueTrigger.Any))
				{
					List<E911Link> newE911Links = _odb.GetE911LinksForCall(callNum);

					if (CollectionsDifferE911Link(colE911Link, newE911Links))
					{
                        retres = true;
                        SetCallTrigger(QueueTrigger.Any);
                        _foundCallTrigger = true;
                        colE911Link = newE911Links;
					}
				}

                if (!_foundCallTrigger)
				{
                    CheckForCallTrigger(QueueTrigger.Any);
				}

                if (!_foundCallTrigger)
				{
                    CheckForCallTrigger(QueueTrigger.Any);
				}

                // The EMD record is compared as one buffer rather than as a list, and copied into
                // the cache with tClone when it differs.
                if (!_foundCallTrigger && CheckForCallTrigger(QueueTrigger.Any))
				{
					CallEMD newCallEMD = _odb.GetCallEMD(callNum);

					if (newCallEMD.tRecBuffer != mCallEMD.tRecBuffer)
					{
                        retres = true;
                        SetCallTrigger(QueueTrigger.Any);
                        _foundCallTrigger = true;
                        mCallEMD.tClone(newCallEMD);
					}
				}

                if (!_foundCallTrigger && CheckForCallTrigger(QueueTrigger.Any))
				{
					List<Poudisp> poudisps = _odb.GetPouDispsForCall(callNum);

					if (CollectionsDifferPouDisp(colPouDisp, poudisps))
					{
                        retres = true;
                        SetCallTrigger(QueueTrigger.Any);
                        _foundCallTrigger = true;
                        colPouDisp = poudisps;
					}
				}

			}
			catch (Exception e)
			{
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBCallServer", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : CheckCallForTriggers - Exception", e.ToString(), TraceLevel.Error));
            }


			return retres;
		}

	    /// <summary>
	    /// Answers whether any configured trigger wants the given category: true if at least one
	    /// trigger has that category's flag or AnyChange set to "Y". For example, triggers
	    /// {CallVehicles "N", AnyChange "N"} and {CallVehicles "Y"} give true for Vehicles. Any
	    /// needs AnyChange itself; None and categories not listed give false.
	    /// </summary>
	    private bool CheckForCallTrigger(QueueTrigger searchTrigger)
	    {
            bool retres = false;

            switch (searchTrigger)
            {
                case QueueTrigger.None:
                    break;
                case QueueTrigger.Parties:
                    foreach (CallTrigger trigger in _callTriggers)
                    {
                        if (trigger.CallParties == "Y" || trigger.AnyChange == "Y")
                        {
                            retres = true;
                            break;
                        }
                    }
                    break;
                case QueueTrigger.PhoneNumbers:
                    foreach (CallTrigger trigger in _callTriggers)
                    {
                        if (trigger.CallPartyNumbers == "Y" || trigger.AnyChange == "Y")
                        {
                            retres = true;
                            break;
                        }
                    }
                    break;
                case QueueTrigger.Vehicles:
                    foreach (CallTrigger trigger in _callTriggers)
                    {
                        if (trigger.CallVehicles == "Y" || trigger.AnyChange == "Y")
                        {
                            retres = true;
                            break;
                        }
                    }
                    break;
                case QueueTrigger.Protocols:
                    foreach (CallTrigger trigger in _callTriggers)
                    {
                        if (trigger.CallProtocols == "Y" || trigger.AnyChange == "Y")
                        {
                            retres = true;
                            break;
                        }
                    }
                    break;
                case QueueTrigger.Narrative:
                    foreach (CallTrigger trigger in _callTriggers)
                    {
                        if (trigger.CallNarrative == "Y" || trigger.AnyChange == "Y")
                        {
                            retres = true;
                            break;
                        }
                    }
                    break;
                case QueueTrigger.LocationChange:
                    foreach (CallTrigger trigger in _callTriggers)
                    {
                        if (trigger.CallLocationChanges == "Y" || trigger.AnyChange == "Y")
                        {
                            retres = true;
                            break;
                        }
                    }
                    break;
                case QueueTrigger.CaseLinks:
                    foreach (CallTrigger trigger in _callTriggers)
                    {
                        if (trigger.CallCases == "Y" || trigger.AnyChange == "Y")
                        {
                            retres = true;
                            break;
                        }
                    }
                    break;
                case QueueTrigger.Any:
                    foreach (CallTrigger trigger in _callTriggers)
                    {
                        if (trigger.AnyChange == "Y" )
                        {
                            retres = true;
                            break;
                        }
                    }
                    break;
                default:
                    break;
            }

	        return retres;
	    }
        /// <summary>
        /// Marks the found entries for a category: every configured trigger whose own flag for that
        /// category is "Y" gets the matching flag set at the same index. AnyChange is not consulted
        /// except for Any. Returns whether at least one entry was marked; the callers in this class
        /// ignore the result.
        /// </summary>
        private bool SetCallTrigger(QueueTrigger searchTrigger)
        {
            bool retres = false;

            switch (searchTrigger)
            {
                case QueueTrigger.Created:
                    for (int i = 0; i < _callTriggers.Count; i++)
                    {
                        if (_callTriggers[i].Created == "Y")
                        {
                            _callTriggersFound[i].Created = "Y";
                            retres = true;
                        }
                    }
                    break;
                case QueueTrigger.General:
                    for (int i = 0; i < _callTriggers.Count; i++)
                    {
                        if (_callTriggers[i].General == "Y")
                        {
                            _callTriggersFound[i].General = "Y";
                            retres = true;
                        }
                    }
                    break;
                case QueueTrigger.Location:
                    for (int i = 0; i < _callTriggers.Count; i++)
                    {
                        if (_callTriggers[i].CallLocation == "Y")
                        {
                            _callTriggersFound[i].CallLocation = "Y";
                            retres = true;
                        }
                    }
                    break;
                case QueueTrigger.Parties:
                    for (int i = 0; i < _callTriggers.Count; i++)
                    {
                        if (_callTriggers[i].CallParties == "Y")
                        {
                            _callTriggersFound[i].CallParties = "Y";
                            retres = true;
                        }
                    }
                    break;
                case QueueTrigger.PhoneNumbers:
                    for (int i = 0; i < _callTriggers.Count; i++)
                    {
                        if (_callTriggers[i].CallPartyNumbers == "Y")
                        {
                            _callTriggersFound[i].CallPartyNumbers = "Y";
                            retres = true;
                        }
                    }
                    break;
                case QueueTrigger.Vehicles:
                    for (int i = 0; i < _callTriggers.Count; i++)
                    {
                        if (_callTriggers[i].CallVehicles == "Y")
                        {
                            _callTriggersFound[i].CallVehicles = "Y";
                            retres = true;
                        }
                    }
                    break;
                case QueueTrigger.Protocols:
                    for (int i = 0; i < _callTriggers.Count; i++)
                    {
                        if (_callTriggers[i].CallProtocols == "Y")
                        {
                            _callTriggersFound[i].CallProtocols = "Y";
                            retres = true;
                        }
                    }
                    break;
                case QueueTrigger.Narrative:
                    for (int i = 0; i < _callTriggers.Count; i++)
                    {
                        if (_callTriggers[i].CallNarrative == "Y")
                        {
                            _callTriggersFound[i].CallNarrative = "Y";
                            retres = true;
                        }
                    }
                    break;
                case QueueTrigger.EMD:
                    for (int i = 0; i < _callTriggers.Count; i++)
                    {
                        if (_callTriggers[i].CallEMD == "Y")
                        {
                            _callTriggersFound[i].CallEMD = "Y";
                            retres = true;
                        }
                    }
                    break;
                case QueueTrigger.LocationChange:
                    for (int i = 0; i < _callTriggers.Count; i++)
                    {
                        if (_callTriggers[i].CallLocationChanges == "Y")
                        {
                            _callTriggersFound[i].CallLocationChanges = "Y";
                            retres = true;
                        }
                    }
                    break;
                case QueueTrigger.CaseLinks:
                    for (int i = 0; i < _callTriggers.Count; i++)
                    {
                        if (_callTriggers[i].CallCases == "Y")
                        {
                            _callTriggersFound[i].CallCases = "Y";
                            retres = true;
                        }
                    }
                    break;
                case QueueTrigger.Close:
                    for (int i = 0; i < _callTriggers.Count; i++)
                    {
                        if (_callTriggers[i].Closed == "Y")
                        {
                            _callTriggersFound[i].Closed = "Y";
                            retres = true;
                        }
                    }
                    break;
                case QueueTrigger.Any:
                    for (int i = 0; i < _callTriggers.Count; i++)
                    {
                        if (_callTriggers[i].AnyChange == "Y")
                        {
                            _callTriggersFound[i].AnyChange = "Y";
                            retres = true;
                        }
                    }
                    break;
                // Unit status values are accepted but mark nothing and return false.
                case QueueTrigger.None:
                    break;
                case QueueTrigger.Dispatch:
                    break;
                case QueueTrigger.Enroute:
                    break;
                case QueueTrigger.Arrive:
                    break;
                case QueueTrigger.Clear:
                    break;
                case QueueTrigger.ArriveAtHospital:
                    break;
                case QueueTrigger.ClearFromHospital:
                    break;
                case QueueTrigger.PutBackInQuarters:
                    break;
                case QueueTrigger.PutBackInService:
                    break;
                default:
                    break;
            }

            return retres;
        }

        /// <summary>
        /// Compares 21 address, intersection, area and coordinate fields of the cached dispatch
        /// against the given record by their string forms. Every field is checked with no early
        /// exit, and any single difference yields true. It must run before mDispatch is
        /// overwritten. If a field access throws, the error is posted and the result collected so
        /// far is returned.
        /// </summary>
        private bool CheckForCallLocation(Dispatch dispatchRec)
        {
            bool retval = false;

            try
            {
                if (mDispatch.Jurisdiction.ToString() != dispatchRec.Jurisdiction.ToString()) retval = true;
                if (mDispatch.StreetNum.ToString() != dispatchRec.StreetNum.ToString()) retval = true;
                if (mDispatch.StreetPreDir.ToString() != dispatchRec.StreetPreDir.ToString()) retval = true;
                if (mDispatch.StreetName.ToString() != dispatchRec.StreetName.ToString()) retval = true;
                if (mDispatch.StreetSuf.ToString() != dispatchRec.StreetSuf.ToString()) retval = true;
                if (mDispatch.StreetPostDir.ToString() != dispatchRec.StreetPostDir.ToString()) retval = true;
                if (mDispatch.StreetApt.ToString() != dispatchRec.StreetApt.ToString()) retval = true;
                if (mDispatch.IStreetNum.ToString() != dispatchRec.IStreetNum.ToString()) retval = true;
                if (mDispatch.IStreetPreDir.ToString() != dispatchRec.IStreetPreDir.ToString()) retval = true;
                if (mDispatch.iStreetName.ToString() != dispatchRec.iStreetName.ToString()) retval = true;
                if (mDispatch.iStreetSuf.ToString() != dispatchRec.iStreetSuf.ToString()) retval = true;
                if (mDispatch.IStreetPostDir.ToString() != dispatchRec.IStreetPostDir.ToString()) retval = true;
                if (mDispatch.IStreetApt.ToString() != dispatchRec.IStreetApt.ToString()) retval = true;
                if (mDispatch.Location.ToString() != dispatchRec.Location.ToString()) retval = true;
                if (mDispatch.SiteNum.ToString() != dispatchRec.SiteNum.ToString()) retval = true;
                if (mDispatch.ZoneNum.ToString() != dispatchRec.ZoneNum.ToString()) retval = true;
                if (mDispatch.District.ToString() != dispatchRec.District.ToString()) retval = true;
                if (mDispatch.ServiceArea.ToString() != dispatchRec.ServiceArea.ToString()) retval = true;
                if (mDispatch.SRA.ToString() != dispatchRec.SRA.ToString()) retval = true;
                if (mDispatch.Latitude.ToString() != dispatchRec.Latitude.ToString()) retval = true;
                if (mDispatch.Longitude.ToString() != dispatchRec.Longitude.ToString()) retval = true;
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBCallServer", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : CheckForCallLocationTriggers - Exception", e.ToString(), TraceLevel.Error));
            }

            return retval;
        }


        // NOTE - for now will always act on the CURRENT call
        /// <summary>
        /// To be called when the dispatch record has been updated -used in CAD2CAD 
        /// </summary>
        public bool Update(string callNum, Dispatch dispatchRec)
        {
            // Dispatch path used when the caller already has the new dispatch record: compares and
            // caches it, reads the matching open call for the cached dispatch, applies the
            // future-call rule and open-call comparison, then checks the child categories. Returns
            // true when the dispatch or open call changed, a future-call, Created or AnyChange
            // trigger fired, or a child category changed; false on exceptions or when blocked.
            bool retres = false;
            bool dispatchChanged = false;
 
            OpenCall newOpenCall = null;
		    // As in the open-call overload, results are reset before the guard, so a blocked call
		    // clears them too.
		    _foundCallTrigger = false;
		    SetUpCallTriggersFound();

            try
            {
                if (InUpdate)
                    return retres;

                InUpdate = true;
                mCallExists = true;

                // Unlike the open-call overload, the future-call check comes after this step, so
                // the dispatch cache is already updated even if the future-call rule later returns
                // false.
                if (mDispatch.tRecBuffer != dispatchRec.tRecBuffer)
			    {
                    dispatchChanged = true;
					// Fires Closed/AnyChange triggers only on the update where the status first
					// leaves "N".
					if (mDispatch.CompleteYN == "N" && dispatchRec.CompleteYN != "N")
					{
					    isRecentCall = true;
                        for (int i = 0; i < _callTriggers.Count; i++)
                        {
                            // COMPLETED TRIGGER SET
                            if (_callTriggers[i].AnyChange == "Y" || _callTriggers[i].Closed == "Y")
                            {
                                _callTriggersFound[i].Closed = "Y";
                                _foundCallTrigger = true;
                            }
                        }
					}

                    // Same location-versus-general split as the open-call overload; the comparison
                    // has to use the old mDispatch, which is why the clone follows the loop.
                    for (int i = 0; i < _callTriggers.Count; i++)
                    {
                        // CALL LOCATION TRIGGER SET
                        if (_callTriggers[i].CallLocation == "Y" && _callTriggers[i].General == "N" )
                        {
                            if (CheckForCallLocation(dispatchRec))
                            {
                                _callTriggersFound[i].CallLocation = "Y";
                                _foundCallTrigger = true;
                                dispatchChanged = true;
                            }
                        }
                        else if (_callTriggers[i].AnyChange == "Y" || _callTriggers[i].General == "Y")
                        {
                            _callTriggersFound[i].General = "Y";
                            _foundCallTrigger = true;
                        }
                    }

			        // The cache now holds the new dispatch, which the open-call lookup below reads
			        // its keys from.
			        mDispatch.tClone(dispatchRec);
			    }

				// Status of the record just cloned; an open call has its open-call record fetched,
				// a completed one has it cleared.
				if (mDispatch.CompleteYN == "N")
				{
                    // Keys come from the cached dispatch (Troop, Barracks, CallNum), not from the
                    // callNum argument.
                    newOpenCall = _odb.GetOpenCall(mDispatch.Troop, mDispatch.Barracks, mDispatch.CallNum);
					// special Future Call Trigger Check - if changes then may have to raise trigger - 
					// if we did not raise a trigger due to non-future call check then force a future call check
					if (newOpenCall != null && newOpenCall.FutureCallYN == "Y")
				    {
				        // potential special future call trigger set
				        bool triggerSet = false;
				        // Unlike the open-call overload, a future call that passes this rule also
				        // sets _foundCallTrigger and reports a change, so
				        // CheckCallForOtherTriggers then checks no category.
				        for (int i = 0; i < _callTriggers.Count; i++)
				        {
				            if (_callTriggers[i].IncludeFutureCalls == "Y")
				            {
				                _callTriggersFound[i].IncludeFutureCalls = "Y";
				                triggerSet = true;
				            }
				        }

                        // No trigger accepts future calls: stop with false, after the dispatch
                        // cache has already been updated.
                        if (!triggerSet)
				        {
                            InUpdate = false;
                            return false;
				        }

                        _foundCallTrigger = true;
                        dispatchChanged = true;
				    }

                    if (newOpenCall.tRecBuffer != mOpenCall.tRecBuffer)
					{
                        // Blank cached buffer means nothing has been stored since construction or
                        // Load, so Created fires; otherwise only AnyChange triggers fire.
                        if (mOpenCall.tRecBuffer.Trim() == string.Empty)
                        {
                            for (int i = 0; i < _callTriggers.Count; i++)
                            {
                                // CREATED OR ANY CHANGES TRIGGER SET
                                if (_callTriggers[i].AnyChange == "Y" || _callTriggers[i].Created == "Y")
                                {
                                    _callTriggersFound[i].Created = "Y";
                                    _foundCallTrigger = true;
                                    dispatchChanged = true;
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < _callTriggers.Count; i++)
                            {
                                // ANY CHANGES TRIGGER SET
                                if (_callTriggers[i].AnyChange == "Y" )
                                {
                                    _callTriggersFound[i].AnyChange = "Y";
                                    _foundCallTrigger = true;
                                    dispatchChanged = true;
                                }
                            }
                        }
                        // Cache the fetched open call so the next update compares against it.
                        mOpenCall.tClone(newOpenCall);
					}
				}
				else
				{
				    // On this branch nothing has been fetched, so a new empty record is built and
				    // cleared to stand for a completed call's open-call state.
				    if (newOpenCall == null)
				    {
				        newOpenCall = new  OpenCall();
				    }

                    newOpenCall.tClearRec        ();

                    // After the first completed update the cache holds the same cleared record, so
                    // later completed updates see no open-call change here.
                    if (newOpenCall.tRecBuffer != mOpenCall.tRecBuffer)
					{
					    dispatchChanged = true;
                        mOpenCall.tClone(newOpenCall);
					}
				}

                // Child categories use the callNum argument, while the open-call lookup above used
                // the cached dispatch's keys.
                bool otherChangedTriggersSet = CheckCallForOtherTriggers(callNum);

				InUpdate = false;

                // The guard was released just before this, once all database reads had finished.
                retres = dispatchChanged || otherChangedTriggersSet;
			}
			catch (Exception e)
			{
                // Released on failure so the next update can run.
                InUpdate = false;
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBCallServer", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : Update(DispatchRec) - Exception", e.ToString(), TraceLevel.Error));
            }

			return (retres);
        }
        public bool Update(string callNumber)
        {
            // Reloads the dispatch for the given number and runs the dispatch Update. A number
            // that differs from the one given to Load is only reported as an error trace; the
            // update still runs against the cached state of the loaded call.
            bool retres = false;
            Dispatch newDispatch = null;

            try
            {
            	if (mCallNum != callNumber)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBCallServer", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : Update(CallNumber-)", " Call Number does not match the call number to update)", TraceLevel.Error));
                }

                // Fresh read from the database; the change detection itself happens in
                // Update(string, Dispatch).
                newDispatch = _odb.GetDispatch(callNumber);
                retres = Update(callNumber, newDispatch);
			}
			catch (Exception e)
			{
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBCallServer", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : Load - Exception", e.ToString(), TraceLevel.Error));
            }
    

			return (retres);
        }

        public bool Load(string callNumber)
        {
            // Starts tracking a call by number: records the number, clears the cached dispatch and
            // open call, reads the dispatch and runs the dispatch Update so the trigger lists
            // reflect the call as first seen.
            bool retres = false;
            Dispatch newDispatch = null;

            try
			{
			    mCallNum = callNumber;

			    // Clearing the caches makes the following Update compare against cleared records.
			    // The child snapshots and mCallEMD are not reset here, so they keep whatever
			    // earlier comparisons stored.
			    mDispatch.tClearRec();
			    mOpenCall.tClearRec();

                newDispatch = _odb.GetDispatch(callNumber);
                // The dispatch Update fetches the open call itself and fills TriggerFound and
                // CallTriggerFound.
                Update(callNumber, newDispatch);

			}
			catch (Exception e)
			{
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBCallServer", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : Load - Exception", e.ToString(), TraceLevel.Error));
            }
    

			return (retres);
        }
        public bool Load(string callNumber, Dispatch dispatchRec)
        {
            // Same as Load(string) but takes a dispatch the caller already holds and returns the
            // result of Update(string, Dispatch).
            bool retres = false;

            try
			{
                mCallNum = callNumber;

			    mDispatch.tClearRec();
			    mOpenCall.tClearRec();
                retres = Update(callNumber, dispatchRec);
			}
			catch (Exception e)
			{
			    _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBCallServer", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : Load(DispatchRec) - Exception", e.ToString(), TraceLevel.Error));
            }
    

			return (retres);
        }
        public bool Load(string callNumber, OpenCall openCallRec)
        {
            // Starts tracking from an open-call record: resets the number and both caches, then
            // runs the open-call Update, which reads the dispatch itself and returns its result.
            bool retres = false;

            try
            {
                mCallNum = callNumber;

			    mDispatch.tClearRec();
			    mOpenCall.tClearRec();
                retres = Update(callNumber, openCallRec);
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MDBCallServer", "ThreadID -" + Thread.CurrentThread.GetHashCode().ToString() + " : Load(DispatchRec) - Exception", e.ToString(), TraceLevel.Error));
            }


            return (retres);
        }
        #region Implementation of IEventBoardSubscriber

		/// <summary>
		/// Implementation of the method in IEventBoardSubscriber
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void EventBoard_EventPosted(object sender, EventArgs e)
		{
			// Only trace on/off events are handled; every other event type posted to the board is
			// ignored.
			if (e is TraceOnEventArgs)
			{
				OnTraceOn(sender, (TraceOnEventArgs)e);
				return;
			}
		}

		#endregion

		/// <summary>
		/// Tracing is on
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void OnTraceOn(object sender, TraceOnEventArgs e)
		{
		    // Stores the trace switch from the event.
		    _traceOn = e.TraceOn;
		}

		#region IDisposable Members

		/// <summary>
		/// IDisposable
		/// </summary>
		public void Dispose()
		{
			// Finalization is suppressed after the managed records are released.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Dispose of the resources associated with this instance of the object
		/// </summary>
		/// <param name="disposing"></param>
		protected internal void Dispose(bool disposing)
		{
			// Runs the release logic at most once; later calls do nothing.
			if (!_disposed)
			{
				if (disposing)
				{
                    // Each record is disposed and then set to null, so a second Dispose cannot
                    // release it twice.
                    if (mDispatch != null)
                    {
                        mDispatch.Dispose();
                        mDispatch = null;
                    }

                    if (mOpenCall != null)
                    {
                        mOpenCall.Dispose();
                        mOpenCall = null;
                    }

                    if (mCallEMD != null)
                    {
                        mCallEMD.Dispose();
                        mCallEMD = null;
                    }
		        }
			}

			// Marked disposed whether or not disposing was true, so a later Dispose(true) will not
			// release the records.
			_disposed = true;
		}

		#endregion
    }

	#endregion
}
