/*
 * Moves RiskHist records between a record file, opened through the inherited base class, and
 * RiskHist objects, using each object's raw tRecBuffer. Each read follows one path: the object's
 * buffer goes into the shared record, a keyed or step operation runs, and the result is copied
 * back or the object is cleared. The last status is kept in the inherited _btrStatus field, and
 * later calls read it. Save picks update or insert from that status, while Delete and
 * InsertOrUpdate first position on a record through Exists. GetList walks forward from a key value
 * and gathers the records that match it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using QuaveVik.Zalvero.Database;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using MsgBoard = QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Each instance holds one open file, one shared record buffer and one current position. Calls
    /// on the same instance therefore affect one another through that position and through
    /// _btrStatus, so they should not be interleaved carelessly.
    /// </summary>
    public class RiskHistDALC : _BaseDALC
    {
        /// <summary>
        /// Opens no file itself. Call OpenFile before any record method, as the other constructor
        /// does.
        /// </summary>
        public RiskHistDALC()
            : base()
        {
            return;
        }

        /// <summary>
        /// Opens the file at once and reports failure by throwing rather than by returning a
        /// status.
        /// </summary>
        public RiskHistDALC(
            String datFileName,            // File Name: dat file
            String userId = " ",       // Owner Name: 
            Boolean enableTimestamp = true, // This is used to put timestamps on records
            BtrFileMode accessMode = BtrFileMode.Normal, // File handling:  Normal, Exclusive, or Read-Only
            int cacheTimeout = -1,      // Amount of time before cache is reloaded
            String systemId = " ")     // User ID: 
        {

            // The arguments are reordered here because this constructor lists them differently
            // from OpenFile. Keep both lists in step when a parameter is added.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // A missing file gives FileNotFoundException, and any other non-success status gives
            // IOException naming that status. The object is therefore never returned with a failed
            // open.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #region Utility Methods

        /// <summary>
        /// Passes the caller's settings together with this class's fixed numeric arguments to the
        /// inherited OpenFile overload. The result is kept in _btrStatus as well as returned, so
        /// later calls can see it.
        /// </summary>
        public BtrStatus OpenFile(
            String datFileName,        // File Name: dat file
            BtrFileMode accessMode = BtrFileMode.Normal, // File handling:  Normal, Exclusive, or Read-Only
            int cacheTimeout = -1,       // Amount of time before cache is reloaded
            Boolean enableTimestamp = true,	// This is used to put timestamps on records
            String userId = " ",        // Owner Name: 
            String systemId = " ")      // User ID: 
        {

            _btrStatus = OpenFile(datFileName,                             // File Name: dat file
                                  accessMode,  // File handling:  Normal, Exclusive, or Read-Only
                                  cacheTimeout,                      // Amount of time before cache is reloaded
                                  enableTimestamp,                   // This is used to put timestamps on records
                                  userId,            // Owner Name: 
                                  systemId,          // User ID: 
                                  140,
                                  148,
                                  152,
                                  -1,
                                  159,
                                  167,
                                  18,
                                  -1);

            return _btrStatus;
        }

        /// <summary>
        /// Same as Get, including its side effect on commonObject. On success the object holds the
        /// stored record, and on failure it is cleared, so the values the caller passed in are not
        /// kept either way.
        /// </summary>
        public bool Exists(ref MsgBoard.RiskHist commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// True only for Success; every other status, including not found, gives false.
        /// </summary>
        public Boolean Get(ref MsgBoard.RiskHist commonObject, short keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        /// <summary>
        /// Searches key keyNumber for a record whose key equals the key fields already set in
        /// commonObject's buffer.
        /// </summary>
        public BtrStatus GetEqual(ref MsgBoard.RiskHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// This and the other keyed positioning methods differ only in the operation code they pass
        /// to ExecuteBtrieveGetOperation. Each one overwrites or clears commonObject in the same
        /// way.
        /// </summary>
        public BtrStatus GetFirst(ref MsgBoard.RiskHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref MsgBoard.RiskHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref MsgBoard.RiskHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref MsgBoard.RiskHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref MsgBoard.RiskHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref MsgBoard.RiskHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a list of records from the RiskHist.dat file
        /// </summary>
        /// <param name="commonObject">Record values to filter</param>
        /// <param name="keyNumber">Key value to filter</param>
        public List<MsgBoard.RiskHist> GetList(MsgBoard.RiskHist commonObject, short keyNumber)
        {
            // Only -1 and non-negative keys get past this check. -1 reads every record, and 0 and
            // 1 filter on RiskNum and SSN. A higher key throws once a record has been read, but
            // returns an empty list if the first read fails.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            //
            //  Add object to list of RiskHist
            //
            var ObjectList = new List<MsgBoard.RiskHist>();
            var areMatching = true;

            // commonObject is not read on this path, so it may be null here.
            if (keyNumber == -1) // For KeyNumber == -1 assume get first and go for all records
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                //
                //  Get all records from start the key number, incrementing to the next
                //
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The caller's buffer supplies the starting key value for the search.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends at the first failed read or at the first record that does not match.
            // Because each read advances along the same key from the start value, the list holds
            // only the unbroken run of matching records.
            while (_btrStatus == BtrStatus.Success && areMatching)
            {
                // curObj only decodes the current buffer for the comparison and is disposed on
                // each pass. The entries added to the list are separate objects built by
                // GetRecordData.
                using (var curObj = new MsgBoard.RiskHist())
                {
                    curObj.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1: // For KeyNumber == -1 assume get first and go for all records
                            ObjectList.Add(GetRecordData());
                            break;
                        case 0:
                            // Surrounding spaces and case are ignored, so a stored "ab12 " matches
                            // a search value of "AB12".
                            if (curObj.RiskNum.Trim().ToUpper() != commonObject.RiskNum.Trim().ToUpper())
                            {
                                areMatching = false;
                            }
                            else
                            {
                                ObjectList.Add(GetRecordData());
                            }
                            break;
                        case 1:
                            if (curObj.SSN.Trim().ToUpper() != commonObject.SSN.Trim().ToUpper())
                            {
                                areMatching = false;
                            }
                            else
                            {
                                ObjectList.Add(GetRecordData());
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // Advances the same way the loop started: without a key for -1, and along
                // keyNumber otherwise.
                if (keyNumber == -1) // For KeyNumber == -1 assume get all
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return ObjectList;
        }

        public BtrStatus GetNext(ref MsgBoard.RiskHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref MsgBoard.RiskHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the record at the file's saved bookmark, using the key stored with that bookmark.
        /// </summary>
        public BtrStatus GoToBookMark(ref MsgBoard.RiskHist commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
            }
            else
            {
                // With no bookmark set, the file is not touched and commonObject is left
                // unchanged.
                _btrStatus = BtrStatus.InvalidRecordAddress;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Step operations take no key number, so none is passed.
        /// </summary>
        public BtrStatus StepFirst(ref MsgBoard.RiskHist commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref MsgBoard.RiskHist commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref MsgBoard.RiskHist commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref MsgBoard.RiskHist commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Builds a new object from the current record buffer, so list entries do not share state
        /// with the loop's temporary object.
        /// </summary>
        private MsgBoard.RiskHist GetRecordData()
        {
            var refObj = new MsgBoard.RiskHist();
            refObj.tRecBuffer = _datFile.Record.ValueRaw;
            return refObj;
        }

        /// <summary>
        /// Shared body of every single-record read. It loads the object into the record, runs the
        /// chosen operation and then copies the result back or clears the object. The status is
        /// both stored and returned.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref MsgBoard.RiskHist commonObject, short keyNumber = 0)
        {
            // The buffer must be loaded first because keyed operations take their search value
            // from the record.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // An operation code not listed here runs nothing and leaves _btrStatus as it was
            // before the call.
            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.GetFirst:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.GetGreater:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.GetGreaterOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetLast:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.GetLess:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.GetLessOrEqual:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetNext:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.GetPrevious:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                case BtrOpCode.StepFirst:
                    _btrStatus = _datFile.StepFirst();
                    break;
                case BtrOpCode.StepLast:
                    _btrStatus = _datFile.StepLast();
                    break;
                case BtrOpCode.StepNext:
                    _btrStatus = _datFile.StepNext();
                    break;
                case BtrOpCode.StepPrevious:
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }

            // Clearing on failure means the caller never keeps values that look like a found
            // record after a read that failed.
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        /// <summary>
        /// Exists positions the file on the record matching key keyNumber, overwriting or clearing
        /// commonObject as it does so, and DeleteLast then removes that record. The method returns
        /// false both when nothing matches and when the delete fails, and _btrStatus tells the two
        /// apart.
        /// </summary>
        public bool Delete(MsgBoard.RiskHist commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// On success the buffer is copied back, so the caller sees the record as the file layer
        /// holds it after the insert.
        /// </summary>
        public BtrStatus Insert(ref MsgBoard.RiskHist commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Chooses update or insert depending on whether a record with the same key on keyNumber is
        /// found.
        /// </summary>
        public Boolean InsertOrUpdate(MsgBoard.RiskHist commonObject, short keyNumber = 0)
        {
            // The copy is taken before Exists because the lookup overwrites or clears
            // commonObject's buffer. Without it, the wrong values would be written.
            var copyObject = new MsgBoard.RiskHist() { tRecBuffer = commonObject.tRecBuffer };

            if (Exists(ref commonObject, keyNumber))
            {
                // Update writes at the position the Exists call has just set.
                return Update(ref copyObject) == BtrStatus.Success;
            }

            return Insert(ref copyObject) == BtrStatus.Success;
        }

        /// <summary>
        /// Saves the record, then requests a multi-record lock, but only when the save ends in an
        /// insert.
        /// </summary>
        public BtrStatus SaveAndLockMulti(MsgBoard.RiskHist commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }

        public BtrStatus SaveAndLockSingle(MsgBoard.RiskHist commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }

        /// <summary>
        /// Rewrites the record at the current position, so a successful lookup of the same record
        /// must come before it.
        /// </summary>
        public BtrStatus Update(ref MsgBoard.RiskHist commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Private body of the SaveAndLock methods. Lock types other than normal, single or multi
        /// are rejected before anything is written.
        /// </summary>
        private BtrStatus Save(MsgBoard.RiskHist commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NormalOp)
        {
            if ((lockType != BtrOpCode.NormalOp) &&
                 (lockType != BtrOpCode.LockSingle) &&
                 (lockType != BtrOpCode.LockMulti))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice rests on the status left by the previous call on this instance. A lookup
            // of the same record should come first, because any earlier success leads to an update
            // and any failure leads to an insert.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Success)
                {
                    // Locks are requested only after an insert. The update branch takes none, and
                    // a failed lock does not change the returned insert status.
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.LockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Locks the record matching key keyNumber for multi-record locking and returns true on
        /// Success.
        /// </summary>
        public bool LockMultiRecord(ref MsgBoard.RiskHist commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // The buffer is copied back before the lock check, so commonObject holds whatever the
            // lock call returned even when the exception is thrown.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Record-in-use is reported as RecordLockedException rather than as a false result.
            // Callers that expect a bool must also catch it.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return (_btrStatus == BtrStatus.Success);
        }

        /// <summary>
        /// Same flow as LockMultiRecord, with a single-record lock.
        /// </summary>
        public bool LockSingleRecord(ref MsgBoard.RiskHist commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return (_btrStatus == BtrStatus.Success);
        }


        #endregion Utility Methods
    }
}
