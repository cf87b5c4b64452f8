/*
 * Provides lookup, navigation, listing, insert, update, delete and locking for MsgSvc records
 * stored in a DAT file that is opened through the inherited _datFile. Every operation copies the
 * record's raw bytes between the MsgSvc object (tRecBuffer) and the file buffer
 * (_datFile.Record.ValueRaw), and stores its outcome in the shared _btrStatus field. The file must
 * be opened, either by the constructor or by OpenFile, before any other call. GetNext, GetPrevious
 * and the Step methods carry on from the position left by the previous read. Save decides between
 * update and insert from whatever status the last call left behind.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;


namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class MsgSvcDALC : _BaseDALC
    {


        public MsgSvcDALC()
        {
        }


        /// <summary>
        /// Opens the file straight away and turns any failure into an exception, so a constructed
        /// object always has an open file. A missing file throws FileNotFoundException; any other
        /// non-success status throws IOException, with the status name in the message.
        /// </summary>
        public MsgSvcDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }


        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // Passes this record type's fixed numeric arguments to the base overload. The result
            // is kept in _btrStatus as well as returned, so later calls such as Save see it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 245, 253, 235, -1, 267, 275, 257, -1);

            return _btrStatus;
        }


        /// <summary>
        /// Is the same as Get, so it has the same side effects: on success the caller's object is
        /// replaced by the stored record, and on a miss it is cleared.
        /// </summary>
        public bool Exists(ref MsgSvc commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }


        public bool Get(ref MsgSvc commonObject, short keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }


        public BtrStatus GetEqual(ref MsgSvc commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }


        public BtrStatus GetFirst(ref MsgSvc commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }


        public BtrStatus GetGreater(ref MsgSvc commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }


        public BtrStatus GetGreaterOrEqual(ref MsgSvc commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }


        public BtrStatus GetLast(ref MsgSvc commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }


        public BtrStatus GetLess(ref MsgSvc commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }


        public BtrStatus GetLessOrEqual(ref MsgSvc commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Builds a list of independent MsgSvc copies. With keyNumber -1 it returns every record in
        /// key 0 order, and commonObject may be null. With keyNumber 0 it returns the consecutive
        /// records whose ServiceID matches the caller's. Values below -1 throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public List<MsgSvc> GetList(MsgSvc commonObject, short keyNumber)
        {
            if (keyNumber < -1) { throw new System.ArgumentOutOfRangeException("keyNumber"); }

            List<MsgSvc> list = new List<MsgSvc>();
            bool differenceFound = true;

            switch (keyNumber)
            {
                case -1:
                    _btrStatus = _datFile.GetFirst(0);
                    break;
                default:
                    // The null check covers only the keyed path, because the -1 path never reads
                    // commonObject.
                    if (commonObject == null) { throw new System.ArgumentNullException("commonObject"); }

                    _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                    // Positions on the first record whose key is at or after the caller's key. If
                    // no such record exists, the loop never runs and an empty list is returned,
                    // even for an unsupported key number.
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
            }

            while (_btrStatus == BtrStatus.Success && differenceFound)
            {
                // newItem is used only to read ServiceID from the current buffer and is disposed
                // each pass. The list gets separate objects from GetRecordData, so disposing
                // newItem does not affect them.
                using (MsgSvc newItem = new MsgSvc())
                {
                    newItem.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            list.Add(GetRecordData());
                            break;
                        case 0:
                            // The comparison trims and ignores case, so a stored "ABC" matches a
                            // caller's "abc ". The first mismatch ends the scan, which depends on
                            // key 0 order keeping equal ServiceIDs next to each other.
                            if (newItem.ServiceID.Trim().ToUpper() == commonObject.ServiceID.Trim().ToUpper())
                            {
                                list.Add(GetRecordData());
                            }
                            else
                            {
                                differenceFound = false;
                            }
                            break;
                        default:
                            // Key numbers above 0 are rejected only after a record has been found,
                            // so they throw only when the positioning read succeeded.
                            throw new System.ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // The next record is read in the same key order used for positioning, with key 0
                // for the whole-file case.
                switch (keyNumber)
                {
                    case -1:
                        _btrStatus = _datFile.GetNext(0);
                        break;
                    default:
                        _btrStatus = _datFile.GetNext(keyNumber);
                        break;
                }
            }

            return list;
        }


        public BtrStatus GetNext(ref MsgSvc commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }


        public BtrStatus GetPrevious(ref MsgSvc commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Reads the record at the stored bookmark. When no bookmark is set, it returns
        /// InvalidRecordAddress and leaves the caller's object unchanged.
        /// </summary>
        public BtrStatus GoToBookMark(ref MsgSvc commonObject)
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
                    // Clearing on failure matches ExecuteBtrieveGetOperation, so callers never
                    // keep stale data after a failed read.
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            else
            {
                _btrStatus = BtrStatus.InvalidRecordAddress;
                return _btrStatus;
            }
        }


        public BtrStatus StepFirst(ref MsgSvc commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }


        public BtrStatus StepLast(ref MsgSvc commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }


        public BtrStatus StepNext(ref MsgSvc commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }


        public BtrStatus StepPrevious(ref MsgSvc commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }


        private MsgSvc GetRecordData()
        {
            MsgSvc commonObject = new MsgSvc();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        /// <summary>
        /// Every public read goes through here. The caller's record is loaded into the file buffer
        /// first, so the keyed reads work from the caller's field values. The Step operations
        /// ignore keyNumber. On success the caller's object receives the record that was found. On
        /// any failure it is cleared by tClearRec, so a failed GetEqual also erases the search
        /// values the caller supplied.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref MsgSvc commonObject, short keyNumber = 0)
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
        /// Returns false both when no record matches the key and when the delete itself fails.
        /// DeleteLast is called only after the lookup has succeeded.
        /// </summary>
        public bool Delete(MsgSvc commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// The buffer is copied back only on success, so after a failed insert the caller's object
        /// still holds what was sent.
        /// </summary>
        public BtrStatus Insert(ref MsgSvc commonObject)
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
        /// The copy is taken before Exists because Exists either overwrites commonObject with the
        /// stored record or clears it. The copy keeps the caller's values, which are then written
        /// by Update or Insert.
        /// </summary>
        public bool InsertOrUpdate(MsgSvc commonObject, short keyNumber = 0)
        {
MsgSvc originalCommonObject = new MsgSvc();
originalCommonObject.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref originalCommonObject) == BtrStatus.Success);
            }
            else
            {
                return (Insert(ref originalCommonObject)  == BtrStatus.Success);
            }
        }


        public BtrStatus SaveAndLockMulti(MsgSvc commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMultiRecord);
        }


        public BtrStatus SaveAndLockSingle(MsgSvc commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingleRecord);
        }


        /// <summary>
        /// Writes the caller's bytes with UpdateRecord(-1), and the object is refreshed only on
        /// success.
        /// </summary>
        public BtrStatus Update(ref MsgSvc commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }


        /// <summary>
        /// Accepts only None or the two lock opcodes; anything else throws
        /// ArgumentOutOfRangeException. The write path depends on the status left by the previous
        /// call. After a successful call the record is updated; otherwise it is inserted. A lock is
        /// taken only on the insert path and only when the insert succeeded. Its result is not
        /// used, although it may throw.
        /// </summary>
        private BtrStatus Save(MsgSvc commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            switch (lockType)
            {
                case BtrOpCode.None:
                case BtrOpCode.LockMultiRecord:
                case BtrOpCode.LockSingleRecord:
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingleRecord:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.LockMultiRecord:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }


        /// <summary>
        /// Copies the buffer back whatever the status is. When RecordWasLocked reports true after
        /// the call, RecordLockedException is thrown instead of returning false. Otherwise the
        /// result is whether the lock call succeeded.
        /// </summary>
        public bool LockMultiRecord(ref MsgSvc commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.Success;
        }


        /// <summary>
        /// Works the same way as LockMultiRecord but calls the single-record lock. A record already
        /// in use raises RecordLockedException rather than a false return.
        /// </summary>
        public bool LockSingleRecord(ref MsgSvc commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.Success;
        }


    }
}
