/*
 * Reads and writes LogTemp records in one keyed data file: opening it, keyed and stepped reads,
 * bookmarks, list queries, inserts, updates, deletes and record locks. Nearly every operation goes
 * through the shared record buffer of _datFile. The LogTemp's tRecBuffer is copied in to supply
 * key values or new contents, the file call runs, and on success the buffer is copied back so the
 * caller's object holds the stored record. Each call also keeps its result in the inherited
 * _btrStatus, which later calls such as Save read, so the order of calls on one instance matters.
 * The parameterless constructor does not call OpenFile here; the other constructor opens the file
 * and throws if that fails.
 */
using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Holds no fields of its own: _datFile, _btrStatus, DeleteLast and RecordWasLocked all come
    /// from _BaseDALC.
    /// </summary>
    public class LogTempDALC : _BaseDALC
    {

        #region Constructor

        public LogTempDALC()
            : base()
        { }

        /// <summary>
        /// Turns a failed open into an exception: FileNotFoundException when the status is
        /// Reply_FileNotFound, and IOException naming the status for any other non-OK result. An
        /// instance built this way has therefore opened its file; userId and systemId default to a
        /// single space.
        /// </summary>
        public LogTempDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            if (_btrStatus != BtrStatus.Reply_OK)
            {
                if (_btrStatus == BtrStatus.Reply_FileNotFound)
                {
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                }
                else
                {
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
                }
            }

        }

        #endregion

        #region Open

        /// <summary>
        /// Passes the fixed numeric arguments unchanged to the base OpenFile overload. It stores
        /// the result in _btrStatus for later members and also returns it, so callers can check the
        /// status without catching exceptions.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 149,
                                          157, 161, 168, 127, 135, 139, 146);
            return _btrStatus;
        }

        #endregion

        #region Get Operations

        /// <summary>
        /// Runs the same lookup as Get. On success commonObject is overwritten with the stored
        /// record; on failure it is cleared with tClearRec. Callers who still need their own values
        /// must copy them first, as InsertOrUpdate does.
        /// </summary>
        public bool Exists(ref LogTemp commonObject, short keyNumber = 0)
        { return Get(ref commonObject, keyNumber); }

        /// <summary>
        /// Only Reply_OK gives true; not-found and every other error collapse to false, and
        /// _btrStatus keeps the exact code.
        /// </summary>
        public bool Get(ref LogTemp commonObject, short keyNumber = 0)
        { return GetEqual(ref commonObject, keyNumber) == BtrStatus.Reply_OK; }

        public BtrStatus GetEqual(ref LogTemp commonObject, short keyNumber = 0)
        { return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber); }

        public BtrStatus GetFirst(ref LogTemp commonObject, short keyNumber = 0)
        { return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber); }

        public BtrStatus GetGreater(ref LogTemp commonObject, short keyNumber = 0)
        { return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber); }

        public BtrStatus GetGreaterOrEqual(ref LogTemp commonObject, short keyNumber = 0)
        { return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber); }

        public BtrStatus GetLast(ref LogTemp commonObject, short keyNumber = 0)
        { return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber); }

        public BtrStatus GetLess(ref LogTemp commonObject, short keyNumber = 0)
        { return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber); }

        public BtrStatus GetLessOrEqual(ref LogTemp commonObject, short keyNumber = 0)
        { return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber); }

        /// <summary>
        /// keyNumber -1 reads every record from GetFirst(0) onward. Keys 0 and 1 treat commonObject
        /// as a partial key, position with GetGreaterOrEqual and read forward until a record stops
        /// matching. Values below -1 throw ArgumentOutOfRangeException. Values above 1 throw
        /// ArgumentException only once a record is found, so if nothing lies at or past the key
        /// they return an empty list.
        /// </summary>
        public List<LogTemp> GetList(LogTemp commonObject, short keyNumber)
        {     
            if (keyNumber < -1) { throw new ArgumentOutOfRangeException("keyNumber"); }

            List<LogTemp> dataList = new List<LogTemp>();
            bool matchResult = true;           

            if (keyNumber == -1)
            { _btrStatus = _datFile.GetFirst(0); }
            else
            {
                // A null commonObject is allowed only for -1, the one mode that never reads its
                // fields.
                if (commonObject == null) { throw new ArgumentNullException("commonObject"); }

                //--Set the known partial key values
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // GetGreaterOrEqual lands on the first record at or past the supplied key values,
                // not necessarily on a match. That is why each record is checked in the loop
                // below.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
           
            // Ends at the first non-OK status, such as the end of the file, or at the first record
            // that fails to match. Records after a mismatch are never read, even if they would
            // match.
            while (_btrStatus == BtrStatus.Reply_OK && matchResult)
            {
                // This object is used only for comparison. Each listed record is a separate object
                // from GetRecordData, so disposing this one at the end of the block leaves the
                // list intact.
                using (LogTemp newCommonObject = new LogTemp())
                {
                    newCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1: // No Key - Get all records starting at the first record in the file.
                            dataList.Add(GetRecordData());
                            break;
                        case 0: // Call Reason
                            // Comparison is trimmed and case-insensitive, so a stored "abc "
                            // matches a requested "ABC". The break leaves only the switch; the
                            // loop then stops because matchResult is false, after one further
                            // GetNext.
                            if (newCommonObject.CallReason.Trim().ToUpper() != commonObject.CallReason.Trim().ToUpper())
                            {
                                matchResult = false;
                                break;
                            }

                            // Seq is checked only when the request gives a non-blank one. With a
                            // blank Seq every consecutive record with the CallReason is taken;
                            // with Seq "7", the first record whose Seq is not 7 ends the list.
                            if (newCommonObject.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper()
                            	&& !String.IsNullOrEmpty(commonObject.Seq.Trim()))
                            {
                                matchResult = false;
                                break;
                            }
                            dataList.Add(GetRecordData());
                            break;
                        // Follows the same two-level rule: ModifiedDate must always match, while
                        // ModifiedTime is compared only when the request supplies one. A date
                        // alone lists every consecutive record carrying that date.
                        case 1: // Modified Date and Time
                            if (newCommonObject.ModifiedDate.Trim().ToUpper() != commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                matchResult = false;
                                break;
                            }

                            if (newCommonObject.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()
                            	&& !String.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                            {
                                matchResult = false;
                                break;
                            }
                            dataList.Add(GetRecordData());
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                //--Go to the next record.
                if (keyNumber == -1)
                { _btrStatus = _datFile.GetNext(0); }
                else
                { _btrStatus = _datFile.GetNext(keyNumber); }

            }

            return dataList;
        }

        public BtrStatus GetNext(ref LogTemp commonObject, short keyNumber = 0)
        { return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber); }

        public BtrStatus GetPrevious(ref LogTemp commonObject, short keyNumber = 0)
        { return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber); }

        /// <summary>
        /// Retrieves the record referenced by the currently held bookmark.
        /// </summary>
        public BtrStatus GoToBookMark(ref LogTemp commonObject)
        {
            // With no bookmark set it returns Reply_RecordNotFound and leaves commonObject
            // untouched, unlike the failure path below, which clears it.
            if (_datFile.BookmarkIsSet)
            {
                // The record is found from the stored bookmark and BookmarkKey, not from
                // commonObject, so the caller's buffer is not copied into the file first.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.Reply_OK)
                { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
                else
                { commonObject.tClearRec(); }

                return _btrStatus;
            }

            _btrStatus = BtrStatus.Reply_RecordNotFound;
            return _btrStatus;
        }

        /// <summary>
        /// Sets the current position to the first record in the database based on the currently established primary key.
        /// </summary>
        public BtrStatus StepFirst(ref LogTemp commonObject)
        { return ExecuteBtrieveGetOperation(BtrOpCode.GetStepFirst, ref commonObject); }

        /// <summary>
        /// Sets the current position to the last record in the database based on the currently established primary key.
        /// </summary>
        public BtrStatus StepLast(ref LogTemp commonObject)
        { return ExecuteBtrieveGetOperation(BtrOpCode.GetStepLast, ref commonObject); }

        /// <summary>
        /// Sets the current position to the next record in the database based on the currently established primary key.
        /// </summary>
        public BtrStatus StepNext(ref LogTemp commonObject)
        { return ExecuteBtrieveGetOperation(BtrOpCode.GetStepNext, ref commonObject); }

        /// <summary>
        /// Sets the current position to the previous record in the database based on the currently established primary key.
        /// </summary>
        public BtrStatus StepPrevious(ref LogTemp commonObject)
        { return ExecuteBtrieveGetOperation(BtrOpCode.GetStepPrevious, ref commonObject); }

        #endregion

        #region Helpers

        /// <summary>
        /// Creates a fresh LogTemp on each call so list entries do not share a buffer. It reads
        /// whatever record the last file call left in _datFile.Record.
        /// </summary>
        private LogTemp GetRecordData()
        {
            LogTemp newObj = new LogTemp();
            newObj.tRecBuffer = _datFile.Record.ValueRaw;
            return newObj;
        }

        /// <summary>
        /// Copies the caller's buffer in first because keyed reads such as GetEqual or GetGreater
        /// take their search values from the record buffer. The step operations ignore keyNumber.
        /// The result is then written back into commonObject, or commonObject is cleared.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref LogTemp commonObject, short keyNumber = 0)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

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
                case BtrOpCode.GetStepFirst:
                    _btrStatus = _datFile.StepFirst();
                    break;
                case BtrOpCode.GetStepLast:
                    _btrStatus = _datFile.StepLast();
                    break;
                case BtrOpCode.GetStepNext:
                    _btrStatus = _datFile.StepNext();
                    break;
                case BtrOpCode.GetStepPrevious:
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }

            // Clearing on failure means a failed read does not leave the caller's search values
            // looking like a found record.
            if (_btrStatus == BtrStatus.Reply_OK)
            { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
            else
            { commonObject.tClearRec(); }

            return _btrStatus;
        }

        #endregion

        #region Updates

        /// <summary>
        /// Deletes an existing object from the data store.
        /// </summary>
        /// <param name="commonObject">The object to delete from the data store.  The specified key field(s) are used to locate the record.  This will modify the fields in the referenced common object.</param>
        /// <param name="keyNumber">The key used to locate the record.</param>
        /// <returns>Returns true if the item is successfully deleted.</returns>
        public bool Delete(LogTemp commonObject, short keyNumber = 0)
        {
            // Exists both checks for the record by the chosen key and overwrites or clears
            // commonObject. DeleteLast runs only after that lookup succeeded, and its status
            // decides the result.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Reply_OK)
                { return true; }
                else
                { return false; }
            }
            else
            { return false; }
        }

        /// <summary>
        /// If the insert fails, commonObject keeps the values the caller gave, unlike a failed
        /// read, which clears them. On success the copy-back makes the object reflect the record as
        /// stored.
        /// </summary>
        public BtrStatus Insert(ref LogTemp commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            //--Insert Record
            _btrStatus = _datFile.InsertRecord();

            //--Refresh the object with the stored record
            if (_btrStatus == BtrStatus.Reply_OK)
            { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }

            return _btrStatus;
        }

        /// <summary>
        /// Inserts the object if it does not exist in the data store using the key fields in the object to establish uniqueness.
        /// </summary>
        public bool InsertOrUpdate(LogTemp commonObject, short keyNumber = 0)
        {
            // The copy is taken before Exists, because Exists replaces commonObject with the
            // stored record or clears it. updateObject keeps the caller's new values for the
            // Update or Insert that follows.
            LogTemp updateObject = new LogTemp();
            updateObject.tRecBuffer = commonObject.tRecBuffer;

            //--Update
            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref updateObject) == BtrStatus.Reply_OK;
            }
            //--Create
            else
            {
                return Insert(ref updateObject) == BtrStatus.Reply_OK;
            }
        }

        /// <summary>
        /// Both lock variants share Save and differ only in the lock kind passed through.
        /// </summary>
        public BtrStatus SaveAndLockMulti(LogTemp commonObject, short keyNumber = 0)
        { return Save(commonObject, keyNumber, BtrOpCode.MultipleLockBias); }

        public BtrStatus SaveAndLockSingle(LogTemp commonObject, short keyNumber = 0)
        { return Save(commonObject, keyNumber, BtrOpCode.SingleLockBias); }

        /// <summary>
        /// Writes commonObject's buffer through UpdateRecord and returns its status. On failure the
        /// object keeps the caller's values; on success it is refreshed from the buffer.
        /// </summary>
        public BtrStatus Update(ref LogTemp commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Reply_OK)
            { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }

            return _btrStatus;
        }

        /// <summary>
        /// Updates the data store with the values held in the provided object.
        /// </summary>
        /// <param name="lockType">Determines the type of lock for the record (single, multiple, or no lock)</param>
        private BtrStatus Save(LogTemp commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Invalid)
        {
            // Only Invalid (meaning no lock), SingleLockBias and MultipleLockBias are accepted.
            if (lockType != BtrOpCode.Invalid
                    && lockType != BtrOpCode.SingleLockBias
                    && lockType != BtrOpCode.MultipleLockBias)
            { throw new ArgumentOutOfRangeException("lockType"); }

            // The choice between update and insert below depends on _btrStatus as the previous
            // call on this instance left it. For example, after a successful Get it updates; after
            // a not-found Get it inserts.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            //--Update Record
            if (_btrStatus == BtrStatus.Reply_OK)
            { _btrStatus = _datFile.UpdateRecord(-1); }
            //--Create Record
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Reply_OK)
                {

                    // A lock is placed only after a successful insert, never on the update path.
                    // The lock methods' bool result is ignored, so Save returns the insert status,
                    // although a RecordLockedException from them still propagates.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleLockBias:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultipleLockBias:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default:
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        #endregion

        #region Locking

        /// <summary>
        /// Places a multiple-record lock on the current record.
        /// </summary>
        public bool LockMultiRecord(ref LogTemp commonObject, short keyNumber)
        {
            // The buffer supplies the key values that LockMultiRecord uses with keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // The buffer is copied back whatever the status, so after a failure the object holds
            // whatever the file left in it rather than being cleared.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // When the inherited RecordWasLocked is true, a RecordLockedException is thrown
            // instead of returning false.
            if (RecordWasLocked)
            { throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0); }

            return _btrStatus == BtrStatus.Reply_OK;
        }
        
        /// <summary>
        /// Places a single-record lock on the current record.
        /// </summary>
        public bool LockSingleRecord(ref LogTemp commonObject, short keyNumber)
        {
            // Same flow as LockMultiRecord, differing only in the file call: the buffer is copied
            // in, the lock is attempted, the buffer is copied back, and the same exception is
            // thrown when RecordWasLocked is true.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            { throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0); }
            
            return _btrStatus == BtrStatus.Reply_OK;
        }



        #endregion

    }
}
