/*
 * Steps through the activated call numbers that MDBCallsServer reports, minus a caller-supplied
 * skip list, and loads each one's dispatch record by exact key from a dispatch file opened
 * read-only under the given data path. MoveFirst takes the list snapshot and resets the position,
 * so it has to run before MoveNext, which only advances an index into that snapshot. Both load
 * into one shared Dispatch instance that Current returns, so a reference kept from Current changes
 * its contents on each move. Failures are posted to the event board as error traces and reported
 * through a false return rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.CommObj;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Security.Enumerations;
using QuaveVik.Zalvero.Common.Security.Messages;
using QuaveVik.Zalvero.Common.Security.Objects;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.MDBInterface;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Mps.MDBPoller.Queues;

namespace QuaveVik.Zalvero.Mps.MDBPoller.Cursors
{
    public class ActiveCallCursor : QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces.IEventBoardSubscriber
    {
        /// <summary>
        /// Read-only handle on the dispatch file; stays null if the constructor's open throws,
        /// after which any move that reaches a lookup throws inside its try, logs the exception and
        /// returns false.
        /// </summary>
        private DispatchDALC clsDispatchBtr = null;
        /// <summary>
        /// Record buffer reused for every lookup; tClearRec empties it before the call number key
        /// is set.
        /// </summary>
        private Dispatch rDispatch = null;
        private const string cFileName = "Dispatch.ZUR";
        private string _mpsDataPath = string.Empty;

        private EventBoard _eventBoard = null;
        private MDBCallsServer mCalls = null;
        /// <summary>
        /// Snapshot of call numbers for the current pass, null until the first MoveFirst; MoveNext
        /// reads it through currIndex.
        /// </summary>
        private List<string> colCursorCalls = null;
        private int currIndex = 0;

        private bool _traceOn; //used to determine if writeEntryEventhandler will fire
        private bool _disposed; //for IDisposable interface implementation

        /// <summary>
        /// _eventBoard is assigned and subscribed first because the catch block below posts through
        /// it; the data path and file name are joined with a backslash.
        /// </summary>
        public ActiveCallCursor(EventBoard eventBoard, string mpsDataPath, MDBCallsServer oCalls)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            mCalls = oCalls;
            _mpsDataPath = mpsDataPath;

            try
            {
                clsDispatchBtr = new DispatchDALC(mpsDataPath + "\\" + cFileName, "", false, BtrFileMode.ReadOnly, -1, " ");
                rDispatch = new Dispatch();
                rDispatch.AutoTrimFields = true;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ActiveCallCursor", "ThreadID -" + Thread.CurrentThread.GetHashCode() +
                   " : Constructor - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        public Dispatch Current
        {
            get { return rDispatch; }
        }

        /// <summary>
        /// Rebuilds the snapshot, drops each skip entry and loads the record at index 0; returns
        /// true only when that lookup succeeds, and false with no trace when nothing is left after
        /// skipping. List.Remove drops just the first match, so a call number listed twice in the
        /// snapshot survives one matching skip entry. A null skip list throws, is logged and gives
        /// false.
        /// </summary>
        public bool MoveFirst(List<string> colCallsToSkip)
        {
            string callNum = string.Empty;

            bool returnStatus = false;

            try
            {
                colCursorCalls = mCalls.GetActivatedCalls();

                for (int l1 = 0; l1 < colCallsToSkip.Count; l1++)
                {
                    colCursorCalls.Remove(colCallsToSkip[l1]);
                }

                currIndex = 0;
                if (currIndex < colCursorCalls.Count)
                {
                    callNum = colCursorCalls[currIndex];

                    // Only the first two positions are checked for a blank call number. Example:
                    // ["", "C1"] logs, removes the blank here and from the server, then loads
                    // "C1"; ["", ""] and [""] both end the pass with false. currIndex stays 0, so
                    // MoveNext resumes on the shortened list.
                    if (callNum == string.Empty) //there is a rare problem that occurs that there might be a callNum of "" issue was assumed to be fixed, but to be safe we deal with it here
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("ActiveCallCursor",
                           "ThreadID -" + Thread.CurrentThread.GetHashCode() +
                           " : MoveFirst", " 1 blank callNum callcolcount-" + colCursorCalls.Count,
                           System.Diagnostics.TraceLevel.Error));
                        colCursorCalls.RemoveAt(0);
                        mCalls.RemoveCall(""); //make really sure this silly "" does not remain in the call Server either
                        if (colCursorCalls.Count > 0)
                        {
                            callNum = colCursorCalls[currIndex];
                            if (callNum == string.Empty) //there might be 2 blanks in a row
                            {
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ActiveCallCursor",
                                   "ThreadID -" + Thread.CurrentThread.GetHashCode() +
                                   " : MoveFirst", " 2 or more blank callNums callcolcount-" + colCursorCalls.Count,
                                   System.Diagnostics.TraceLevel.Error));
                                return false; //lets handle the rare 2 blanks in a row as it comes up
                            }
                        }
                        else
                        {
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("ActiveCallCursor",
                               "ThreadID -" + Thread.CurrentThread.GetHashCode() +
                               " : MoveFirst", " Removed blank callNum now callcolcount-" + colCursorCalls.Count,
                               System.Diagnostics.TraceLevel.Error));
                            return false; //there were no other valid calls!
                        }
                    } //end of blank callnum handling

                    // Resets the shared buffer, sets the call number as the key value and reads
                    // the matching record by key 0.
                    rDispatch.tClearRec();
                    rDispatch.CallNum = callNum;
                    BtrStatus status = clsDispatchBtr.GetEqual(ref rDispatch, 0);
                    if (status == BtrStatus.Success)
                    {
                        returnStatus = true;
                    }
                    else
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("ActiveCallCursor",
                           "ThreadID -" + Thread.CurrentThread.GetHashCode() +
                           " : MoveFirst - Error Getting CallNum-" + callNum + " Status",
                           status.ToString(), System.Diagnostics.TraceLevel.Error));
                    }
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ActiveCallCursor",
                   "ThreadID -" + Thread.CurrentThread.GetHashCode() +
                   " : MoveFirst - Exception", ex.ToString(),
                   System.Diagnostics.TraceLevel.Error));
            }
            return returnStatus;
        }

        /// <summary>
        /// Advances first and then loads, so index 0 is not re-read after MoveFirst. A failed
        /// lookup returns false although entries may remain; since currIndex has already moved,
        /// calling MoveNext again continues with the following entry. Past the end it returns false
        /// with no trace, and before any MoveFirst the null snapshot throws and is logged.
        /// </summary>
        public bool MoveNext()
        {
            string callNum = string.Empty;
            bool returnStatus = false;

            try
            {
                currIndex++;

                if (currIndex < colCursorCalls.Count)
                {
                    rDispatch.tClearRec();
                    callNum = colCursorCalls[currIndex];
                    rDispatch.CallNum = callNum;
                    BtrStatus status = clsDispatchBtr.GetEqual(ref rDispatch, 0);
                    if (status == BtrStatus.Success)
                    {
                        returnStatus = true;
                    }
                    else
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("ActiveCallCursor",
                           "ThreadID -" + Thread.CurrentThread.GetHashCode() +
                           " : MoveNext - Error Getting CallNum-" + callNum + " Status",
                           status.ToString(), System.Diagnostics.TraceLevel.Error));
                    }
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ActiveCallCursor",
                   "ThreadID -" + Thread.CurrentThread.GetHashCode() +
                   " : MoveNext - Exception", ex.ToString(),
                   System.Diagnostics.TraceLevel.Error));
            }
            return returnStatus;
        }

        /// <summary>
        /// Reports whether the most recent operation on the dispatch file handle succeeded, which
        /// after a move tells whether Current holds a loaded record; it performs no lookup itself.
        /// </summary>
        public bool IsValidCall()
        {
            bool returnStatus = false;

            try
            {
                returnStatus = (clsDispatchBtr.LastStatus == BtrStatus.Success);
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ActiveCallCursor",
                   "ThreadID -" + Thread.CurrentThread.GetHashCode() +
                   " : IsValidCall - Exception", ex.ToString(),
                   System.Diagnostics.TraceLevel.Error));
            }
            return returnStatus;
        }

        /// <summary>
        /// Board callback for every posted event; only TraceOnEventArgs is acted on, copying its
        /// flag into _traceOn.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                //pass on the TraceOnEventArgs to the event handler
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// Releases the dispatch file and record; GC.SuppressFinalize follows because cleanup is
        /// already done.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The _disposed flag makes a second call do nothing. With disposing true it drops the
        /// board reference, closes the file if still open before disposing its handle, then
        /// disposes the record, nulling each field.
        /// </summary>
        protected internal void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                //If you need thread safety, use a lock around these  
                //operations, as well as in your methods that use the resource.
                if (disposing)
                {
                    //clean up managed resources
                    if (_eventBoard != null)
                    {
                        _eventBoard = null;
                    }
                    if (clsDispatchBtr != null)
                    {
                        if (clsDispatchBtr.FileIsOpen)
                        {
                            clsDispatchBtr.CloseFile();
                        }
                        clsDispatchBtr.Dispose();
                        clsDispatchBtr = null;
                    }
                    if (rDispatch != null)
                    {
                        rDispatch.Dispose();
                        rDispatch = null;
                    }
                }
                // Indicate that the instance has been disposed. 
                _disposed = true;
            }
        }
    }
}
