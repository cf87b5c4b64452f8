/*
 * Walks the open call file by key 0 from the first record to the last, reading each into one
 * shared OpenCall that Current returns, and can clear the future-call flag of the current record
 * once its scheduled time has passed. The file is opened in Normal mode, unlike the read-only
 * cursors alongside it, and IsFutureCall writes back through this same handle. End of file ends a
 * walk with false and no trace; other failing statuses and exceptions are posted as error traces
 * and also return false, with no reopen of the file.
 */
using System;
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
    public class OpenCallCursor:QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces.IEventBoardSubscriber
    {
        /// <summary>
        /// Handle on the open call file, used both for reading and for the locked update in
        /// IsFutureCall; null if the constructor's open throws.
        /// </summary>
        private OpenCallDALC clsOpenCallBtr = null;
        /// <summary>
        /// Shared record buffer; IsFutureCall locks and updates whichever record it currently
        /// holds.
        /// </summary>
        private OpenCall rOpenCall = null;
        private const string cFileName = "OpenCall.ZUR";
        private string _mpsDataPath = string.Empty;

        private EventBoard _eventBoard = null;

        private bool _traceOn;          //used to determine if writeEntryEventhandler will fire
        private bool _disposed;         //for IDisposable interface implementation

        public OpenCallCursor(EventBoard eventBoard, string mpsDataPath)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            
            _mpsDataPath = mpsDataPath;
            
            try
            {
                clsOpenCallBtr = new OpenCallDALC(mpsDataPath + "\\" + cFileName, "", false, BtrFileMode.Normal, -1, " ");
                rOpenCall = new OpenCall();
                rOpenCall.AutoTrimFields = true;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("OpenCallCursor", "ThreadID -" + Thread.CurrentThread.GetHashCode() +
                   " : Constructor - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }


        public OpenCall Current
        {
            get { return rOpenCall; }
        }


        /// <summary>
        /// Clears the buffer, reads the first record by key 0 and returns true only on success; an
        /// empty file returns false silently.
        /// </summary>
        public bool MoveFirst()
        {

            bool returnStatus = false;

            try
            {
                rOpenCall.tClearRec();
                BtrStatus status = clsOpenCallBtr.GetFirst(ref rOpenCall, 0);
                if (status == BtrStatus.Success)
                {
                    returnStatus = true;
                }
                else if (status != BtrStatus.EndOfFile)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("OpenCallCursor", "ThreadID -" + Thread.CurrentThread.GetHashCode() +
                        " : MoveFirst - Error Getting GetFirst Status-", status.ToString(), System.Diagnostics.TraceLevel.Error));
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("OpnCallCursor", "ThreadID -" + Thread.CurrentThread.GetHashCode() +
                   " : MoveFirst - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return returnStatus;
        }

        /// <summary>
        /// Reads the record after the current position into the buffer, returning true on success
        /// and false at end of file or on error.
        /// </summary>
        public bool MoveNext()
        {
            bool returnStatus = false;

            try
            {
                if (rOpenCall != null)
                {
                    BtrStatus status = clsOpenCallBtr.GetNext(ref rOpenCall, 0);
                    if (status == BtrStatus.Success)
                    {
                        returnStatus = true;
                    }
                    else if (status != BtrStatus.EndOfFile)
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("OpenCallCursor", "ThreadID -" + Thread.CurrentThread.GetHashCode() +
                            " : MoveNext - Status", status.ToString(),
                            System.Diagnostics.TraceLevel.Error));
                    }
                }
                else
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("OpenCallCursor", "ThreadID -" + Thread.CurrentThread.GetHashCode() +
                      " : MoveNext - ", "rOpenCallIsNull", System.Diagnostics.TraceLevel.Error));
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("OpenCallCursor", "ThreadID -" + Thread.CurrentThread.GetHashCode() +
                   " : MoveNext - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return returnStatus;
        }

        /// <summary>
        /// Returns true only when the current record's FutureCallYN is exactly "Y" and its future
        /// date and time are still later than now. Once that moment has arrived, an equal time
        /// included, the record is locked, its flag set to "N", written back and unlocked, and
        /// false is returned. Example: future 10:00 with now 10:05 clears the flag and gives false;
        /// now 09:55 gives true. If the lock is not obtained nothing is written and the result is
        /// still false; any other flag value also gives false.
        /// </summary>
        public bool IsFutureCall()
        {
            bool returnStatus = false;

            try
            {
                if (rOpenCall.FutureCallYN == "Y")
                {
                    // Combines the stored date and time fields into one DateTime for the
                    // comparison against the local clock.
                    DateTime futureDateTime = DateTimeHelper.ConvertZalveroDate(rOpenCall.FutureDate, rOpenCall.FutureTime);
                    DateTime now = DateTime.Now;
                    if (DateTime.Compare(futureDateTime, now) <= 0)
                    {
                        if (clsOpenCallBtr.LockMultiRecord(ref rOpenCall, 0))
                        {
                            rOpenCall.FutureCallYN = "N";
                            clsOpenCallBtr.Update(ref rOpenCall);
                            clsOpenCallBtr.UnlockMultiRecord(false);
                        }
                    }
                    else
                    {
                        returnStatus = true;
                    }
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("OpenCallCursor", "ThreadID -" + Thread.CurrentThread.GetHashCode() +
                   " : MoveNext - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return returnStatus;
        }

        private string GetCurrentDateTimeYMD()
        {
            string today = DateTime.Now.ToString("yyyyMMddhhmm");
            return today;
        }

        /// <summary>
        /// Acts only on TraceOnEventArgs, copying its flag into _traceOn.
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

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Guarded by _disposed, so repeat calls do nothing; closes the file if open before
        /// disposing its handle, then disposes the record and nulls each field.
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
                    if (clsOpenCallBtr != null)
                    {
                        if (clsOpenCallBtr.FileIsOpen)
                        {
                            clsOpenCallBtr.CloseFile();
                        }
                        clsOpenCallBtr.Dispose();
                        clsOpenCallBtr = null;
                    }
                    if (rOpenCall != null)
                    {
                        rOpenCall.Dispose();
                        rOpenCall = null;
                    }
                }
                // Indicate that the instance has been disposed. 
                _disposed = true;
            }
        }

    }
}
