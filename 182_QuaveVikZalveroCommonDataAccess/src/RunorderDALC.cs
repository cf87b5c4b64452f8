/*
 * Reads, scans, saves, deletes and locks Runorder records in a DAT file through the base
 * data-access class. Most single-record methods follow one pattern: copy the object's tRecBuffer
 * into the shared _datFile.Record, run the engine operation, then copy the record back on success
 * or clear the object on failure. Every operation stores its result in _btrStatus. Save reads that
 * status to choose between update and insert, so the call made just before it decides what Save
 * does. The lock methods throw RecordLockedException when the base reports the record was locked.
 */
using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;


namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Methods, properties, and fields used for interacting with data stored in a DAT file.
    /// </summary>
    public class RunorderDALC : _BaseDALC
    {
        #region Constructors
        public RunorderDALC()
        {
        }

        /// <summary>
        /// Opens the file and turns a failed open into an exception: FileNotFound becomes
        /// FileNotFoundException, and any other non-Ok status becomes IOException carrying that
        /// status. Parameters are declared in a different order than OpenFile's but are passed to
        /// it by position in OpenFile's order.
        /// </summary>
        public RunorderDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = 0, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.Ok: /*Do nothing*/ break;
                case BtrStatus.FileNotFound: throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException(string.Format("Unable to open file '{0}'.  LastStatus = '{1}'", datFileName, _btrStatus.ToString()));
            }
        }
        #endregion

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = 0, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The fixed trailing arguments are passed to the base open unchanged. The status is
            // kept, so a Save made right after a successful open sees Ok and updates instead of
            // inserting.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, 34, 42, 46, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Exists is a full Get. It moves the file position and sets _btrStatus. It also overwrites
        /// commonObject with the found record, or clears it when nothing matches.
        /// </summary>
        public bool Exists(ref QuaveVik.Zalvero.Common.Objects.Runorder commonObject, short keyNumber = 0)
        {
            return this.Get(ref commonObject, keyNumber);
        }

        public bool Get(ref QuaveVik.Zalvero.Common.Objects.Runorder commonObject, short keyNumber = 0)
        {
            // Any status other than Ok, including a missing record, gives false.
            return this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
        }

        public BtrStatus GetEqual(ref QuaveVik.Zalvero.Common.Objects.Runorder commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetDirectEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref QuaveVik.Zalvero.Common.Objects.Runorder commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetDirectFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref QuaveVik.Zalvero.Common.Objects.Runorder commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetDirectGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref QuaveVik.Zalvero.Common.Objects.Runorder commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetDirectGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref QuaveVik.Zalvero.Common.Objects.Runorder commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetDirectLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref QuaveVik.Zalvero.Common.Objects.Runorder commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetDirectLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref QuaveVik.Zalvero.Common.Objects.Runorder commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetDirectLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Builds a list in one of two ways. keyNumber -1 scans every record from the first on key
        /// 0. keyNumber 0 positions at the first record greater than or equal to the search buffer
        /// and reads forward while records match. Any other non-negative key throws
        /// ArgumentException once a record has been read. If positioning finds nothing, an empty
        /// list is returned without throwing.
        /// </summary>
        public List<QuaveVik.Zalvero.Common.Objects.Runorder> GetList(QuaveVik.Zalvero.Common.Objects.Runorder commonObject, short keyNumber)
        {
            // Values below -1 are rejected before any file access.
            if (keyNumber < -1) throw new ArgumentOutOfRangeException("keyNumber");

            List<QuaveVik.Zalvero.Common.Objects.Runorder> myList = new List<QuaveVik.Zalvero.Common.Objects.Runorder>();

            bool okToAdd = true;

            if (keyNumber == -1) // has the client asked for a table scan?
                _btrStatus = _datFile.GetFirst(0);
            else
            {
                // The search object is needed only for a keyed search. A table scan may pass null.
                if (commonObject == null) throw new ArgumentNullException("commonObject");

                // The caller's key fields become the search key for the positioning call.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber); //There are overloads for GetGreaterOrEqual with no parameters but we don't use them in case the caller needs to specify the key
            }


            while (_btrStatus == BtrStatus.Ok && okToAdd)
            {
                // localObject is used only for comparison and is disposed each pass. Each list
                // entry is a separate instance from GetRecordData built from the same current
                // buffer.
                using (QuaveVik.Zalvero.Common.Objects.Runorder localObject = new Zalvero.Common.Objects.Runorder())
                {
                    localObject.tRecBuffer = _datFile.Record.ValueRaw;

                    if (keyNumber == -1)
                    {
                        myList.Add(GetRecordData());
                    }
                    else if (keyNumber == 0)
                    {
                        // ************
                        // Primary key
                        // ************

                        if (localObject.CardType.Trim().ToUpper() == commonObject.CardType.Trim().ToUpper())
                        {
                            // Comparison trims and uppercases both sides, and a blank criterion
                            // matches anything. A mismatch does not skip the record; it ends the
                            // whole loop. Example: criteria CardType "A", Jur "X", rest blank,
                            // over records A/X, A/X, A/Y, A/X returns two entries, and the fourth
                            // is never examined.
                            if (localObject.SiteOrDistrict.Trim().ToUpper() != commonObject.SiteOrDistrict.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.SiteOrDistrict.Trim())) { okToAdd = false; }
                            else if (localObject.Jur.Trim().ToUpper() != commonObject.Jur.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Jur.Trim())) { okToAdd = false; }
                            else if (localObject.Reason.Trim().ToUpper() != commonObject.Reason.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Reason.Trim())) { okToAdd = false; }
                            else if (localObject.ApparatusType.Trim().ToUpper() != commonObject.ApparatusType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ApparatusType.Trim())) { okToAdd = false; }
                            else if (localObject.AlarmNum.Trim().ToUpper() != commonObject.AlarmNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.AlarmNum.Trim())) { okToAdd = false; }
                            else if (localObject.DegradedMode.Trim().ToUpper() != commonObject.DegradedMode.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.DegradedMode.Trim())) { okToAdd = false; }
                            else if (localObject.DayTime.Trim().ToUpper() != commonObject.DayTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.DayTime.Trim())) { okToAdd = false; }
                            else
                            {
                                myList.Add(GetRecordData());
                            }

                        }
                        else
                            okToAdd = false;
                    }
                    else
                        throw new ArgumentException(string.Format("Invalid keyNumber parameter specified.  Key[{0}]", keyNumber.ToString()));

                }

                // Advances on the same key used to position. A scan uses key 0 to match
                // GetFirst(0). One GetNext still runs after okToAdd turns false, so _btrStatus
                // ends at that status.
                if (keyNumber == -1)
                    _btrStatus = _datFile.GetNext(0); // Key isn't important on a table scan
                else
                    _btrStatus = _datFile.GetNext(keyNumber);
            }

            return myList;
        }

        public BtrStatus GetNext(ref QuaveVik.Zalvero.Common.Objects.Runorder commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetDirectNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref QuaveVik.Zalvero.Common.Objects.Runorder commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetDirectPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Fetches directly by the stored bookmark and its key, copying or clearing the object like
        /// the other gets. Without a bookmark it returns FilePositionMoved and leaves commonObject
        /// untouched.
        /// </summary>
        public BtrStatus GoToBookMark(ref QuaveVik.Zalvero.Common.Objects.Runorder commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Ok)
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                else
                    commonObject.tClearRec();


                return _btrStatus;
            }

            _btrStatus = BtrStatus.FilePositionMoved;
            return _btrStatus;
        }

        public BtrStatus StepFirst(ref QuaveVik.Zalvero.Common.Objects.Runorder commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BeginningOfFile, ref commonObject);
        }

        public BtrStatus StepLast(ref QuaveVik.Zalvero.Common.Objects.Runorder commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.EndOfFile, ref commonObject);
        }

        public BtrStatus StepNext(ref QuaveVik.Zalvero.Common.Objects.Runorder commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref QuaveVik.Zalvero.Common.Objects.Runorder commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }


        /// <summary>
        /// Returns a new Runorder holding a copy of the current record buffer. It is not disposed
        /// here; the caller owns it.
        /// </summary>
        private QuaveVik.Zalvero.Common.Objects.Runorder GetRecordData()
        {
            QuaveVik.Zalvero.Common.Objects.Runorder commonObject = null;

            QuaveVik.Zalvero.Common.Objects.Runorder myRecord = new Zalvero.Common.Objects.Runorder();
            {
                myRecord.tRecBuffer = _datFile.Record.ValueRaw;
                commonObject = myRecord;
            }

            return commonObject;
        }

        /// <summary>
        /// The buffer is copied in first so the object's key fields act as the search key. The four
        /// step operations ignore keyNumber.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref QuaveVik.Zalvero.Common.Objects.Runorder commonObject, short keyNumber = 0)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case BtrOpCode.GetDirectEqual:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.GetDirectFirst:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.GetDirectGreater:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.GetDirectGreaterOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetDirectLast:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.GetDirectLess:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.GetDirectLessOrEqual:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetDirectNext:
                    _btrStatus = this._datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.GetDirectPrevious:
                    _btrStatus = this._datFile.GetPrevious(keyNumber);
                    break;

                case BtrOpCode.BeginningOfFile:
                    _btrStatus = _datFile.StepFirst();
                    break;
                case BtrOpCode.EndOfFile:
                    _btrStatus = _datFile.StepLast();
                    break;
                case BtrOpCode.StepNext:
                    _btrStatus = this._datFile.StepNext();
                    break;
                case BtrOpCode.StepPrevious:
                    _btrStatus = this._datFile.StepPrevious();
                    break;
            }

            // Clearing on failure keeps a caller from reading the previous record's data as if it
            // were the result.
            if (_btrStatus == BtrStatus.Ok)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            else
                commonObject.tClearRec();

            return _btrStatus;
        }

        /// <summary>
        /// DeleteLast is called only after the key lookup succeeded. False covers both "no matching
        /// record" and "delete failed". The lookup also replaces the object's buffer with the
        /// stored record.
        /// </summary>
        public bool Delete(QuaveVik.Zalvero.Common.Objects.Runorder commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = this.DeleteLast();

                if (_btrStatus == BtrStatus.Ok)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// On success the record is copied back so the object matches what was stored. On failure
        /// the object is left unchanged.
        /// </summary>
        public BtrStatus Insert(ref QuaveVik.Zalvero.Common.Objects.Runorder commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Ok)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }

        /// <summary>
        /// The caller's data is copied into myObject first, because Exists overwrites or clears
        /// commonObject. Update depends on Exists having positioned on the matching record. Results
        /// are written into myObject only. For example, after a successful insert of a new key,
        /// commonObject is left cleared.
        /// </summary>
        public bool InsertOrUpdate(QuaveVik.Zalvero.Common.Objects.Runorder commonObject, short keyNumber = 0)
        {
            QuaveVik.Zalvero.Common.Objects.Runorder myObject = new Zalvero.Common.Objects.Runorder();
            myObject.tRecBuffer = commonObject.tRecBuffer;

            if (this.Exists(ref commonObject, keyNumber))
                return this.Update(ref myObject) == BtrStatus.Ok;
            else
                return this.Insert(ref myObject) == BtrStatus.Ok;
        }

        /// <summary>
        /// Saves the record to the database and places a multi lock on it. The caller must call one of the Unlock methods to release the dataset.
        /// </summary>
        public BtrStatus SaveAndLockMulti(QuaveVik.Zalvero.Common.Objects.Runorder commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SetFileMoveMultipleRecordLock);
        }

        /// <summary>
        /// Saves the record to the database and places a single lock on it. The caller must call one of the Unlock methods to release the dataset.
        /// </summary>
        public BtrStatus SaveAndLockSingle(QuaveVik.Zalvero.Common.Objects.Runorder commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SetFileMoveSingleRecordLock);
        }

        /// <summary>
        /// Rewrites the record at the current file position, so a successful get or lock on the
        /// same record must come first.
        /// </summary>
        public BtrStatus Update(ref QuaveVik.Zalvero.Common.Objects.Runorder commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Ok)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }

        /// <summary>
        /// Chooses the operation from _btrStatus left by whatever this instance did last. Ok leads
        /// to an update with no lock applied. Any other status leads to an insert followed by the
        /// requested lock. Example: after a GetEqual that found the record, Save updates; after one
        /// that failed, Save inserts.
        /// </summary>
        private BtrStatus Save(QuaveVik.Zalvero.Common.Objects.Runorder commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only no lock, single lock or multiple lock are accepted.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.SetFileMoveSingleRecordLock && lockType != BtrOpCode.SetFileMoveMultipleRecordLock)
                throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;


            if (_btrStatus == BtrStatus.Ok) // the last operation succeeded, so assume an update operation.
                _btrStatus = _datFile.UpdateRecord(-1);
            else
            {
                // When a lock follows, the lock call overwrites _btrStatus, so Save returns the
                // lock's status rather than the insert's. The lock call may also throw
                // RecordLockedException.
                _btrStatus = _datFile.InsertRecord();

                // lock the record if the client requested it
                if (_btrStatus == BtrStatus.Ok)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.SetFileMoveSingleRecordLock:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.SetFileMoveMultipleRecordLock:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;

                        default:
                            // don't do anything
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Retrieves a database record and locks it. Any edits to the object will not be pushed to the database until you issue an Update or Insert statement.
        /// </summary>
        /// <returns>True if the object was fetched and locked otherwise false.</returns>
        public bool LockMultiRecord(ref QuaveVik.Zalvero.Common.Objects.Runorder commonObject, short keyNumber)
        {
            // The buffer supplies the key for a fetch with a multiple-record lock. The record is
            // copied back whatever the status, so on failure the object holds whatever the engine
            // left in the record.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict surfaces as an exception, not as false. False means the record was
            // not fetched for another reason.
            if (base.RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            else
                return _btrStatus == BtrStatus.Ok;
        }

        /// <summary>
        /// Retrieves a database record and locks it. Any edits to the object will not be pushed to the database until you issue an Update or Insert statement.
        /// </summary>
        /// <returns>True if the object was fetched and locked otherwise false.</returns>
        public bool LockSingleRecord(ref QuaveVik.Zalvero.Common.Objects.Runorder commonObject, short keyNumber)
        {
            // Same as LockMultiRecord but takes a single-record lock. The buffer is copied back
            // regardless of the outcome.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // As in LockMultiRecord, a conflict reported by the base throws rather than returning
            // false.
            if (base.RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            else
                return _btrStatus == BtrStatus.Ok;
        }
    }
}
