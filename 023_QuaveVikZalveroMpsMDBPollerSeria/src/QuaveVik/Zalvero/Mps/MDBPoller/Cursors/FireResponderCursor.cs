/*
 * Reads the fire info file, opened read-only under the given data path, from first to last record
 * by key 0 and exposes the record it reads into through Current, plus a responder ID built from
 * that record's unit code. MoveFirst positions on the first record and MoveNext steps forward;
 * both return false at end of file without a trace. Any other failing status or an exception is
 * posted as an error trace and makes ResetFireCursor close and reopen the file with a fresh
 * record, discarding the old handle and its position. The constructor and Dispose also post
 * warning traces.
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
    public class FireResponderCursor:QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces.IEventBoardSubscriber
    {
        /// <summary>
        /// Read-only handle on the fire info file; replaced by ResetFireCursor, and null if a
        /// reopen throws.
        /// </summary>
        private FireinfoDALC clsFireInfoBtr = null;
        /// <summary>
        /// Record buffer shared by all reads; ResetFireCursor disposes it and swaps in a new
        /// instance, so a reference taken from Current earlier then points at the disposed one.
        /// </summary>
        private Fireinfo rFireInfo = null;
        private const string cFileName = "FireInfo.ZUR";
        private string _mpsDataPath = string.Empty;

        private EventBoard _eventBoard = null;

        private bool _traceOn;          //used to determine if writeEntryEventhandler will fire
        private bool _disposed;         //for IDisposable interface implementation



        public FireResponderCursor(EventBoard eventBoard, string mpsDataPath)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            
            _mpsDataPath = mpsDataPath;
            
            try
            {
                clsFireInfoBtr = new FireinfoDALC(mpsDataPath + "\\" + cFileName, "", false, BtrFileMode.ReadOnly, -1, " ");
                rFireInfo = new Fireinfo();
                rFireInfo.AutoTrimFields = true;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("FireResponderCursor", "ThreadID -" + Thread.CurrentThread.GetHashCode() +
                   " : Constructor - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            // Posted after the try/catch, so it is logged even when the open failed.
            _eventBoard.PostEvent(this, new TraceWriteEventArgs("FireResponderCursor", "ThreadID -" + Thread.CurrentThread.GetHashCode() + " : Constructor - ",
                   "Finished Constructor", System.Diagnostics.TraceLevel.Warning));
        }


        public Fireinfo Current
        {
            get { return rFireInfo; }
        }

        /// <summary>
        /// rFireInfo.UnitCode is read here, outside GetResponderID's try, so a null record throws
        /// to the caller instead of being logged.
        /// </summary>
        public string CurrentResponderID
        {
            get { return GetResponderID(ResponderTable.Fire, "", rFireInfo.UnitCode, ""); }
        }

        /// <summary>
        /// Tears down and rebuilds the file handle and record: closes the file when open, disposes
        /// and nulls both, then reopens the same path read-only. If the reopen throws, rFireInfo
        /// stays null, which MoveNext reports as "rFireInfo is null" instead of reading.
        /// </summary>
        private void ResetFireCursor()
        {
            try
            {
                if (clsFireInfoBtr != null)
                {
                    if (clsFireInfoBtr.FileIsOpen)
                    {
                        clsFireInfoBtr.CloseFile();
                    }
                    clsFireInfoBtr.Dispose();
                    clsFireInfoBtr = null;
                }
                if (rFireInfo != null)
                {
                    rFireInfo.Dispose();
                    rFireInfo = null;
                }
                clsFireInfoBtr = new FireinfoDALC(_mpsDataPath + "\\" + cFileName, "", false, BtrFileMode.ReadOnly, -1, " ");
                rFireInfo = new Fireinfo();
                rFireInfo.AutoTrimFields = true;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("FireResponderCursor", "ThreadID -" + Thread.CurrentThread.GetHashCode() +
                  " : ResetFireCursor - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
        }


        /// <summary>
        /// Clears the buffer and reads the first record by key 0; true only on success. An empty
        /// file gives EndOfFile, which returns false with no trace and no reset.
        /// </summary>
        public bool MoveFirst()
        {

            bool returnStatus = false;

            try
            {
                rFireInfo.tClearRec();
                BtrStatus status = clsFireInfoBtr.GetFirst(ref rFireInfo, 0);
                if (status == BtrStatus.Success)
                {
                    returnStatus = true;
                }
                else if (status != BtrStatus.EndOfFile)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("FireResponderCursor", "ThreadID -" + Thread.CurrentThread.GetHashCode() +
                        " : MoveFirst - Error Getting GetFirst Status-", status.ToString(), System.Diagnostics.TraceLevel.Error));
                    ResetFireCursor();
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("FireResponderCursor", "ThreadID -" + Thread.CurrentThread.GetHashCode() +
                   " : MoveFirst - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                ResetFireCursor();
            }

            return returnStatus;
        }

        /// <summary>
        /// Reads the record after the current position into the shared buffer without clearing it
        /// first; the null check covers a reset that left no record.
        /// </summary>
        public bool MoveNext()
        {
            bool returnStatus = false;

            try
            {
                if (rFireInfo != null)
                {
                    BtrStatus status = clsFireInfoBtr.GetNext(ref rFireInfo, 0);
                    if (status == BtrStatus.Success)
                    {
                        returnStatus = true;
                    }
                    else if (status != BtrStatus.EndOfFile)
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("FireResponderCursor", "ThreadID -" + Thread.CurrentThread.GetHashCode() +
                            " : MoveNext - Status", status.ToString(), 
                             System.Diagnostics.TraceLevel.Error));
                        ResetFireCursor();
                    }
                }
                else
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("FireResponderCursor", "ThreadID -" + Thread.CurrentThread.GetHashCode() +
                      " : MoveNext - ", "rFireInfo is null", System.Diagnostics.TraceLevel.Error));
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("FireResponderCursor", "ThreadID -" + Thread.CurrentThread.GetHashCode() +
                   " : MoveNext - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                ResetFireCursor();
            }

            return returnStatus;
        }

        /// <summary>
        /// Builds a fixed-layout ID: a table letter ("P" police, "F" fire, blank otherwise), one
        /// code-type character, the trimmed responder code left-padded to seven, and one shift
        /// character, then trims trailing spaces. The code type survives only for the police table
        /// and the shift only when the code type is "P"; otherwise each becomes a blank. Example
        /// for Fire with unit code "E12": "F" + " " + "    E12" + " " gives "F     E12 ", returned
        /// as "F     E12". PadLeft never truncates, so longer codes or multi-character type and
        /// shift values widen the result.
        /// </summary>
        private string GetResponderID(ResponderTable responderTable, string responderCodeType, string responderCode, string responderShift)
        {
            string ResponderID = string.Empty;
            try
            {
                string AT = string.Empty;
                string RT = string.Empty;
                string RC = string.Empty;
                string RS = string.Empty;

                switch (responderTable)
                {
                    case ResponderTable.Police:
                        AT = "P";
                        break;
                    case ResponderTable.Fire:
                        AT = "F";
                        break;
                    default:
                        AT = " ";
                        break;
                }
                RT = responderCodeType.PadLeft(1);
                responderCode = responderCode.Trim();
                RC = responderCode.PadLeft(7);
                RS = responderShift.PadLeft(1);

                if (AT != "P")
                {
                    RT = " ";
                }
                if (RT != "P")
                {
                    RS = " ";
                }

                ResponderID = AT + RT + RC + RS;
                return ResponderID.TrimEnd();
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("FireResponderCursor", "ThreadID -" + Thread.CurrentThread.GetHashCode() +
                   " : GetResponderID - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            // Reached only when the try throws, so the result is then the empty string.
            return ResponderID;
        }

        /// <summary>
        /// Only TraceOnEventArgs is acted on; it sets _traceOn.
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
        /// A second call does nothing because of _disposed. The warning is posted before
        /// _eventBoard is nulled, since posting afterwards would dereference null; then the file is
        /// closed if open, its handle disposed, and the record disposed.
        /// </summary>
        protected internal void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                //If you need thread safety, use a lock around these  
                //operations, as well as in your methods that use the resource.
                if (disposing)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("FireResponderCursor", "ThreadID -" + Thread.CurrentThread.GetHashCode() +
                  " : Disposing - ", "Disposing Class", System.Diagnostics.TraceLevel.Warning));
                    //clean up managed resources
                    if (_eventBoard != null)
                    {
                        _eventBoard = null;
                    }
                    if (clsFireInfoBtr != null)
                    {
                        if (clsFireInfoBtr.FileIsOpen)
                        {
                            clsFireInfoBtr.CloseFile();
                        }
                        clsFireInfoBtr.Dispose();
                        clsFireInfoBtr = null;
                    }
                    if (rFireInfo != null)
                    {
                        rFireInfo.Dispose();
                        rFireInfo = null;
                    }
                }
                // Indicate that the instance has been disposed. 
                _disposed = true;
            }
        }

    }
}
