/*
 * Two cursors read data files under the directory passed to their constructors.
 * PoliceResponderCursor walks the CurInfo file forward on index 0. RecentCallCursor walks Dispatch
 * records backward on index 3, starting from the current time and stopping once a call is older
 * than a cutoff. Each holds one record buffer that MoveFirst and MoveNext refill in place, so
 * Current reflects only the latest read, and MoveFirst must run before MoveNext. Read errors and
 * exceptions are posted as error trace events on the shared EventBoard instead of being rethrown,
 * and the move methods then report false.
 */
using System;

using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;

namespace QuaveVik.Zalvero.Mps.MDBPoller.Cursors
{
    /// <summary>
    /// Reads responder records from CurInfo.ZUR one at a time and builds a fixed-layout responder
    /// ID for the record under the cursor.
    /// </summary>
    public class PoliceResponderCursor : IEventBoardSubscriber
    {
        /// <summary>
        /// Data-access object for the CurInfo file. It stays null if the open in the constructor
        /// fails, and MoveFirst and MoveNext then end in their catch blocks and return false.
        /// </summary>
        private CurinfoDALC clsCurInfoBtr;
        /// <summary>
        /// The single record buffer that every read reuses. Current returns this same instance, so
        /// its fields change on the next MoveFirst or MoveNext.
        /// </summary>
        private Curinfo rCurInfo;

        private string _mpsDataPath = string.Empty;
        private EventBoard _eventBoard;
        /// <summary>
        /// Holds the latest flag carried by a TraceOnEventArgs posted on the board, and is false
        /// until one arrives.
        /// </summary>
        private bool _traceOn;

        private const string cFileName = "CurInfo.ZUR";

        #region IEventBoardSubscriberImplementation

        private bool _disposed = false;

        public PoliceResponderCursor(EventBoard eventBoard, string mpsDataPath)
        {
            // The board is stored before the file is opened because the catch block below reports
            // an open failure through it.
            _eventBoard = eventBoard;
            // Subscribing lets EventBoard_EventPosted receive the trace-on events posted on the
            // board.
            _eventBoard.AddSubscriber(this);

            _mpsDataPath = mpsDataPath;
            try
            {
                // The file path is the data directory joined to CurInfo.ZUR with a backslash, and
                // the file is opened read-only.
                clsCurInfoBtr = new CurinfoDALC(_mpsDataPath + "\\" + cFileName, "", false, BtrFileMode.ReadOnly, -1, " ");
                rCurInfo = new Curinfo();
                rCurInfo.AutoTrimFields = true;
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(this.GetType().Name, "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode() + " : Constructor - Exception", exception.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        #endregion IEventBoardSubscriberImplementation

        /// <summary>
        /// Current CurInfo record pointed to by the Cursor
        /// (properties are read-only)
        /// </summary>
        public Curinfo Current
        {
            get { return rCurInfo; }
        }

        /// <summary>
        /// Current CurInfo recordID pointed to by the Cursor
        /// </summary>
        public string CurrentResponderID
        {
            // Always passes ResponderTable.Police, so the ID starts with P and the record's
            // CODETYPE decides whether the shift is kept.
            get { return GetResponderID(ResponderTable.Police, rCurInfo.CODETYPE, rCurInfo.KeyCode, rCurInfo.Shift); }
        }

        /// <summary>
        /// First Responder in the Current Info
        /// </summary>
        /// <returns>Was a record successfully retrieved?</returns>
        public bool MoveFirst()
        {
            bool bReturn = false;

            try
            {
                // The buffer is reset with tClearRec before GetFirst fills it from the first entry
                // of index 0.
                rCurInfo.tClearRec();
                BtrStatus btrStatus = clsCurInfoBtr.GetFirst(ref rCurInfo, 0);
                // Okay means a record was loaded. EndOfFile, as with an empty file, returns false
                // without logging, and any other status is posted as an error.
                if (btrStatus == BtrStatus.Okay)
                {
                    bReturn = true;
                }
                else
                    if (btrStatus != BtrStatus.EndOfFile)
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs(this.GetType().Name, "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode() + " : MoveFirst - Error Getting GetFirst Status-", btrStatus.ToString(), System.Diagnostics.TraceLevel.Error));
                    }
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(this.GetType().Name, "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode() + " : MoveFirst - Exception", exception.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return bReturn;
        }

        /// <summary>
        /// Next Responder in the Curinfo
        /// </summary>
        /// <returns>Was the record successfully retrieved?</returns>
        public bool MoveNext()
        {
            bool bReturn = false;

            try
            {
                // Continues from the position left by the last read on index 0. Reaching the end
                // returns false without logging, which is how a caller's loop stops.
                BtrStatus btrStatus = clsCurInfoBtr.GetNext(ref rCurInfo, 0);
                if (btrStatus == BtrStatus.Okay)
                {
                    bReturn = true;
                }
                else
                    if (btrStatus != BtrStatus.EndOfFile)
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs(this.GetType().Name, "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode() + " : MoveNext - Status", btrStatus.ToString(), System.Diagnostics.TraceLevel.Error));
                    }
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(this.GetType().Name, "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode() + " : MoveNext - Exception", exception.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return bReturn;
        }

        /// <summary>
        /// Used to identify responder in current info record
        /// </summary>
        /// <param name="responderTable">Police, Fire, Hospital - used to identify first char of the WebID</param>
        /// <param name="responderCodeType">Only used if its a Police type record  - value 'P' else Space</param>
        /// <param name="responderCode">Actual Unit Number</param>
        /// <param name="responderShift">Only used if its a Police type record - else Space</param>
        /// <returns></returns>
        private string GetResponderID(ResponderTable responderTable, string responderCodeType, string responderCode, string responderShift)
        {
            // The ID is built from a one-letter table code, the code type, the unit code
            // right-aligned in seven characters and the shift, then trailing spaces are trimmed.
            // sMessage stays empty until the last step, so an exception such as a null argument
            // makes the method return an empty string.
            string sMessage = string.Empty;

            try
            {
                string s1 = string.Empty;
                string s2 = string.Empty;
                string s3 = string.Empty;
                string s4 = string.Empty;

                // Police maps to P, Fire to F and any other table to a space.
                switch (responderTable)
                {
                    case ResponderTable.Police:
                        s1 = "P";
                        break;
                    case ResponderTable.Fire:
                        s1 = "F";
                        break;
                    default:
                        s1 = " ";
                        break;
                }

                // PadLeft(1) turns an empty value into one space and leaves longer values
                // unchanged, so these parts are one character only when the input is at most one.
                s2 = responderCodeType.PadLeft(1);
                responderCode = responderCode.Trim();
                // The code is trimmed, then right-aligned to seven characters. A code longer than
                // seven is kept whole, which pushes the shift character further right.
                s3 = responderCode.PadLeft(7);
                s4 = responderShift.PadLeft(1);

                // The code type is kept only for Police records. For example, Police with P, " 12
                // " and A gives "PP     12A", while Fire with P, 12 and A gives "F      12" after
                // TrimEnd.
                if (s1 != "P")
                {
                    s2 = " ";
                }

                // This tests s2 after it may have been blanked, so a non-Police record always
                // loses its shift as well.
                if (s2 != "P")
                {
                    s4 = " ";
                }

                sMessage = s1 + s2 + s3 + s4;

                // TrimEnd drops a blank shift and any other trailing blanks, so IDs vary in
                // length.
                return sMessage.TrimEnd();
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(this.GetType().Name, "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode() + " : GetResponderID - Exception", exception.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return sMessage;
        }

        #region Event Handlers

        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            // Only TraceOnEventArgs are acted on, and every other event posted on the board is
            // ignored.
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, e as TraceOnEventArgs);
            }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        #endregion Event Handlers

        #region IDispose support
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected internal void Dispose(bool disposing)
        {
            // _disposed makes repeated calls do nothing. With disposing false, nothing is released
            // but the object is still marked disposed.
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_eventBoard != null)
                    {
                        _eventBoard = null;
                    }

                    // The file is closed only if it is still open, then the data-access object is
                    // disposed and its reference cleared.
                    if (clsCurInfoBtr != null)
                    {
                        if (clsCurInfoBtr.FileIsOpen)
                        {
                            clsCurInfoBtr.CloseFile();
                        }

                        clsCurInfoBtr.Dispose();
                        clsCurInfoBtr = null;
                    }

                    if (rCurInfo != null)
                    {
                        rCurInfo.Dispose();
                        rCurInfo = null;
                    }
                }
                _disposed = true;
            }
        }
        #endregion IDispose support
    }

    /// <summary>
    /// Walks Dispatch.ZUR from the present toward older calls, yielding calls no older than
    /// NumHours before the moment MoveFirst ran.
    /// </summary>
    public class RecentCallCursor : IEventBoardSubscriber
    {
        private DispatchDALC clsDispatchBtr;
        private Dispatch rDispatch;

        private string _mpsDataPath = string.Empty;
        private EventBoard _eventBoard;
        private bool _traceOn;
        /// <summary>
        /// Cutoff as a yyyyMMddHHmm number, set by MoveFirst. It stays 0 until then, so
        /// IsRecentCall called before MoveFirst accepts any call time.
        /// </summary>
        private long recentCallCheckDateTime;

        private const string cFileName = "Dispatch.ZUR";
        private const int cDefaultNumHours = 24;
        private const int cMaxNumHours = 48;
        /// <summary>
        /// Window length in hours read by GetRecentCallCheckDateTime. The constructor sets it to
        /// cDefaultNumHours (24), and nothing else in this class changes it.
        /// </summary>
        private long NumHours;

        #region IEventBoardSubscriberImplementation

        private bool _disposed = false;

        public RecentCallCursor(EventBoard eventBoard, string mpsDataPath)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            _mpsDataPath = mpsDataPath;
            NumHours = cDefaultNumHours;
            try
            {
                // The file is opened read-only under the data directory. If this throws, the
                // fields stay null and the move methods return false through their catch blocks.
                clsDispatchBtr = new DispatchDALC(_mpsDataPath + "\\" + cFileName, "", false, BtrFileMode.ReadOnly, -1, " ");
                rDispatch = new Dispatch();
                rDispatch.AutoTrimFields = true;                
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(this.GetType().Name, "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode() + " : Constructor - Exception", exception.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }

        #endregion IEventBoardSubscriberImplementation

        /// <summary>
        /// Current Dispatch record pointed to by the Cursor
        /// (properties are read-only)
        /// </summary>
        public Dispatch Current
        {
            get { return rDispatch; }
        }

        /// <summary>
        /// First record in the Recent Calls.
        /// Primary Index:	CallDate, CallTime, CaseNum - Also, includes all Closed calls
        /// </summary>
        /// <returns></returns>
        public bool MoveFirst()
        {
            string sCaseNum = string.Empty;
            bool bReturn = false;
          
            try
            {
                // The cutoff is fixed once per walk, so MoveNext and IsRecentCall all compare
                // against the same instant even if the walk takes time.
                recentCallCheckDateTime = long.Parse(GetRecentCallCheckDateTime());
                // The search key is filled with the current date, time and seconds so that
                // GetLessOrEqual on key 3 lands on the newest call at or before now.
                rDispatch.CallDate = DateTime.Now.ToShortDateString();
                rDispatch.CallTime = DateTime.Now.ToShortTimeString();
                rDispatch.CallSec = DateTime.Now.ToString("ss");
                BtrStatus btrStatus = clsDispatchBtr.GetLessOrEqual(ref rDispatch, 3); 
                if (btrStatus == BtrStatus.Okay)
                {
                    // The found call counts only if its CallDate and CallTime, joined and parsed
                    // as a number, fall between the cutoff and the current yyyyMMddHHmm. At 14:30
                    // with 24 hours, yesterday's 14:29 call fails and today's 09:00 call passes.
                    // Stored fields that do not join into digits make long.Parse throw, and that
                    // is logged.
                    if (((long.Parse(rDispatch.CallDate + rDispatch.CallTime) >= recentCallCheckDateTime) && (long.Parse(rDispatch.CallDate + rDispatch.CallTime) <= long.Parse(DateTime.Now.ToString("yyyyMMdd") + DateTime.Now.ToString("HHmm")))))
                    {
                        bReturn = true;
                    }
                }
                else
                {
                    // Unlike the CurInfo cursor, this logs every status other than Okay, end of
                    // file included. A record found outside the window returns false without a
                    // log.
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs(this.GetType().Name, "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode() + " : MoveFirst - Error Getting CallNum-" + sCaseNum + " Status", btrStatus.ToString(), System.Diagnostics.TraceLevel.Error));
                }
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(this.GetType().Name, "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode() + " : MoveFirst - Exception", exception.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return bReturn;
        }

        /// <summary>
        /// Next record in the Recent Calls.
        /// </summary>
        /// <returns></returns>
        public bool MoveNext()
        {
            string sCaseNum = string.Empty;
            bool bReturn = false; 
            
            try
            { 
                // GetPrevious on key 3 steps to the next older call, so this cursor runs from
                // newest to oldest.
                BtrStatus btrStatus = clsDispatchBtr.GetPrevious(ref rDispatch, 3);
                if (btrStatus == BtrStatus.Okay)
                {
                    // Only the lower bound is checked here. The first call older than the cutoff
                    // returns false, which ends a caller's loop.
                    if ((long.Parse(rDispatch.CallDate + rDispatch.CallTime) >= recentCallCheckDateTime))
                    {
                        bReturn = true;
                    }
                }
                else
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs(this.GetType().Name, "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode() + " : MoveNext - Error Getting CallNum-" + sCaseNum + " Status", btrStatus.ToString(), System.Diagnostics.TraceLevel.Error));
                }
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(this.GetType().Name, "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode() + " : MoveNext - Exception", exception.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return bReturn;
        }

        /// <summary>
        /// Is this a recent call that was done in the last NumHours?
        /// </summary>
        /// <returns></returns>
        public bool IsRecentCall()
        {
            bool bReturn = false;
          
            try
            {
                // A call counts as recent when CompleteYN is any value other than N and the call
                // started at or after the cutoff MoveFirst computed, not a freshly computed one.
                if (rDispatch.CompleteYN != "N" && long.Parse(rDispatch.CallDate + rDispatch.CallTime) >= recentCallCheckDateTime) 
                {
                    bReturn = true;
                }
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(this.GetType().Name, "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode() + " : IsRecentCall - Exception", exception.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return bReturn;
        }

        /// <summary>
        /// Calculated by substracting the NumHours from the current date-time
        /// </summary>
        /// <returns></returns>
        public string GetRecentCallCheckDateTime()
        {
            string message = string.Empty;
            try
            {
                // NumHours is subtracted from local time, so the window follows the machine's
                // clock and time zone.
                DateTime datetime = DateTime.Now.AddHours(-NumHours);
                // Date and time are joined into a 12-digit yyyyMMddHHmm string with seconds
                // dropped, so at 14:30 with 24 hours it is the previous day's date followed by
                // 1430. On an exception the empty string is returned, and long.Parse in MoveFirst
                // then fails into its catch block.
                message = datetime.ToString("yyyyMMdd") + datetime.ToString("HHmm");
            }
            catch (Exception exception)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(this.GetType().Name, "ThreadID -" + System.Threading.Thread.CurrentThread.GetHashCode() + " : GetRecentCallCheckDateTime - Exception", exception.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return message;
        }

        #region Event Handlers

        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            // Handles trace-on events the same way as the CurInfo cursor and ignores all other
            // events.
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, e as TraceOnEventArgs);
            }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        #endregion Event Handlers

        #region IDispose support
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected internal void Dispose(bool disposing)
        {
            // Releases the Dispatch file and record in the same order as the CurInfo cursor, and
            // _disposed stops a second release.
            if (!_disposed)
            {
                if (disposing)
                {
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
                _disposed = true;
            }
        }
        #endregion IDispose support
    }
}
