/*
 * Reads and writes AcOKCtl2 records in a DAT file through the inherited _datFile, whose single
 * record buffer is shared by every call. Each operation copies the object's tRecBuffer into that
 * buffer, runs one file operation and stores the result in _btrStatus. Reads then copy the found
 * record back into the object, or clear the object on failure. Navigation is stateful: GetNext,
 * GetPrevious and the Step calls continue from the position left by the previous call. Save
 * chooses between update and insert from the status of whatever call ran before it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class AcOKCtl2DALC : _BaseDALC
    {
        public AcOKCtl2DALC()
        {
        }

        /// <summary>
        /// Opens the file at once and turns any non-success status into an exception. FileNotFound
        /// becomes a FileNotFoundException naming the file, and every other status becomes an
        /// IOException quoting the status, so construction only completes when OpenFile reported
        /// Success.
        /// </summary>
        public AcOKCtl2DALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.ReadWrite, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    return;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        /// <summary>
        /// Forwards to the base overload with eight fixed integer arguments and keeps the status in
        /// _btrStatus, where later calls such as Save read it.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.ReadWrite, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 
                80, 88, 92, -1, 99, 107, 111, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Same as Get: a found record overwrites the object's buffer and a miss clears it, so
        /// callers needing the original values must copy them first, as InsertOrUpdate does.
        /// </summary>
        public bool Exists(ref AcOKCtl2 commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref AcOKCtl2 commonObject, short keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        public BtrStatus GetEqual(ref AcOKCtl2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref AcOKCtl2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref AcOKCtl2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref AcOKCtl2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref AcOKCtl2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref AcOKCtl2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref AcOKCtl2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        public List<AcOKCtl2> GetList(AcOKCtl2 commonObject, short keyNumber)
        {
            // -1 returns every record and 0 returns the records whose AccidentNum matches the
            // given object's. Any other non-negative key passes this check but throws later, and
            // only once a record has been found, so an empty result returns an empty list.
            if (keyNumber < -1) { throw new ArgumentOutOfRangeException("keyNumber"); }

            List<AcOKCtl2> retList = new List<AcOKCtl2>();
            bool tmpMatch = true;

            // The full scan ignores commonObject, so null is accepted only in this branch.
            if(keyNumber == -1)
            { _btrStatus = _datFile.GetFirst(0); }
            else
            {
                if (commonObject == null) { throw new ArgumentNullException("commonObject"); }
                // Loads the object's key fields so the search starts at the first record at or
                // after its key value.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Success && tmpMatch)
            {
                // The disposed temporary only serves the comparison; list entries come from
                // GetRecordData, which builds a separate object from the same buffer.
                using (AcOKCtl2 tmpAcOKCtl2 = new AcOKCtl2())
                {
                    tmpAcOKCtl2.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            retList.Add(GetRecordData());
                            break;

                        case 0:
                            // Both sides are trimmed and uppercased, so " ab " matches "AB". The
                            // first mismatch ends the loop, and records after it are not examined.
                            if (tmpAcOKCtl2.AccidentNum.Trim().ToUpper() == commonObject.AccidentNum.Trim().ToUpper())
                            {
                                retList.Add(GetRecordData());
                            }
                            else { tmpMatch = false; }
                            break;

                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // Advances along the same key used to start, which is key 0 for the full scan.
                if(keyNumber == -1)
                { _btrStatus = _datFile.GetNext(0); }
                else { _btrStatus = _datFile.GetNext(keyNumber); }
            }

            return retList;
        }

        public BtrStatus GetNext(ref AcOKCtl2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref AcOKCtl2 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the record at the bookmark held by _datFile, using the key stored with it. When no
        /// bookmark is set, returns Missing_Bookmark and leaves the object unchanged.
        /// </summary>
        public BtrStatus GoToBookMark(ref AcOKCtl2 commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Success) { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
                else { commonObject.tClearRec(); }
            }
            else { _btrStatus = BtrStatus.Missing_Bookmark; }
            return _btrStatus;
        }

        /// <summary>
        /// Step operations take no key number, so the keyNumber default of
        /// ExecuteBtrieveGetOperation is unused here.
        /// </summary>
        public BtrStatus StepFirst(ref AcOKCtl2 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref AcOKCtl2 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref AcOKCtl2 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref AcOKCtl2 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        private AcOKCtl2 GetRecordData()
        {
            AcOKCtl2 tmpReturn = new AcOKCtl2();
            tmpReturn.tRecBuffer = _datFile.Record.ValueRaw; return tmpReturn;
        }

        /// <summary>
        /// Shared path for all reads. The object's buffer is loaded first so key-based operations
        /// search on its key fields. On success the found record is copied back, and on any other
        /// status the object is cleared. Example: GetEqual for an absent AccidentNum returns a
        /// non-success status and leaves commonObject cleared.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AcOKCtl2 commonObject, short keyNumber = 0)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                case BtrOpCode.GetEqual:
                { _btrStatus = _datFile.GetEqual(keyNumber); } break;

                case BtrOpCode.GetFirst:
                { _btrStatus = _datFile.GetFirst(keyNumber); } break;

                case BtrOpCode.GetGreater:
                { _btrStatus = _datFile.GetGreater(keyNumber); } break;

                case BtrOpCode.GetGreaterOrEqual:
                { _btrStatus = _datFile.GetGreaterOrEqual(keyNumber); } break;

                case BtrOpCode.GetLast:
                { _btrStatus = _datFile.GetLast(keyNumber); } break;

                case BtrOpCode.GetLess:
                { _btrStatus = _datFile.GetLess(keyNumber); } break;

                case BtrOpCode.GetLessOrEqual:
                { _btrStatus = _datFile.GetLessOrEqual(keyNumber); } break;

                case BtrOpCode.GetNext:
                { _btrStatus = _datFile.GetNext(keyNumber); } break;

                case BtrOpCode.GetPrevious:
                { _btrStatus = _datFile.GetPrevious(keyNumber); } break;

                case BtrOpCode.StepFirst:
                { _btrStatus = _datFile.StepFirst(); } break;

                case BtrOpCode.StepLast:
                { _btrStatus = _datFile.StepLast(); } break;

                case BtrOpCode.StepNext:
                { _btrStatus = _datFile.StepNext(); } break;

                case BtrOpCode.StepPrevious:
                { _btrStatus = _datFile.StepPrevious(); } break;
            }
            if (_btrStatus == BtrStatus.Success) { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
            else { commonObject.tClearRec(); }
            return _btrStatus;
        }

        /// <summary>
        /// The lookup runs first so DeleteLast acts right after a successful read of the matching
        /// record. A missing record returns false without deleting anything.
        /// </summary>
        public bool Delete(AcOKCtl2 commonObject, short keyNumber = 0)
        {
            if(Exists(ref commonObject, keyNumber))
            {
                _btrStatus = this.DeleteLast();
                if (_btrStatus == BtrStatus.Success) { return true; }
                else { return false; }
            }
            else { return false; }
        }

        /// <summary>
        /// Unlike the reads, a failed insert leaves the object's buffer as the caller set it.
        /// Success copies back the buffer as the file returned it.
        /// </summary>
        public BtrStatus Insert(ref AcOKCtl2 commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success) { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
            return _btrStatus;
        }

        public bool InsertOrUpdate(AcOKCtl2 commonObject, short keyNumber = 0)
        {
            // The copy keeps the caller's values, because Exists overwrites commonObject with the
            // stored record or clears it. The copy is what gets written, right after the lookup.
            AcOKCtl2 tmpAcOKCtl2 = new AcOKCtl2() { tRecBuffer = commonObject.tRecBuffer };
            if (Exists(ref commonObject, keyNumber)) { return (Update(ref tmpAcOKCtl2) == BtrStatus.Success); }
            else { return (Insert(ref tmpAcOKCtl2) == BtrStatus.Success); }
        }

        /// <summary>
        /// Save reads _btrStatus from the previous call, so this should follow a read of the same
        /// record.
        /// </summary>
        public BtrStatus SaveAndLockMulti(AcOKCtl2 commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }

        public BtrStatus SaveAndLockSingle(AcOKCtl2 commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }

        /// <summary>
        /// As with Insert, only success copies the buffer back, and failure leaves the object
        /// untouched.
        /// </summary>
        public BtrStatus Update(ref AcOKCtl2 commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Success) { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
            return _btrStatus;
        }

        /// <summary>
        /// Updates when the last operation on this instance succeeded, otherwise inserts and then
        /// takes the requested lock. Example: after GetEqual returns Success, SaveAndLockSingle
        /// updates without locking. After GetEqual fails, it inserts, and the returned status is
        /// then the lock's status, not the insert's.
        /// </summary>
        private BtrStatus Save(AcOKCtl2 commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None, LockSingle and LockMulti are accepted; None inserts or updates without
            // locking.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMulti) { throw new ArgumentOutOfRangeException("lockType"); }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if (_btrStatus == BtrStatus.Success) { _btrStatus = _datFile.UpdateRecord(-1); }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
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
        /// The buffer is copied back whatever the status. A RecordWasLocked result throws
        /// RecordLockedException instead of returning false, and other failures return false.
        /// </summary>
        public bool LockMultiRecord(ref AcOKCtl2 commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked) { throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0); }
            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        /// Same flow as LockMultiRecord, but takes the single-record lock.
        /// </summary>
        public bool LockSingleRecord(ref AcOKCtl2 commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked) { throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0); }
            return _btrStatus == BtrStatus.Success;
        }
    }
}
