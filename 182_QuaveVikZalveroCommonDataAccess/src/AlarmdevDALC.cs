/*
 * Gives typed access to one Btrieve-style data file whose records are held as Alarmdev objects,
 * using the base class's open file and its shared last-status field. Each typed operation copies
 * the object's record buffer into the file's current record, runs one file operation, and then
 * copies the result back into the object or clears it. Every call stores its outcome in
 * _btrStatus, and Save decides between update and insert by reading the status left by the
 * previous call, so the order of calls matters. GetList walks the file by key and collects the
 * records that match a partial key, and the lock methods raise an exception when a record is
 * already in use.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class AlarmdevDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// Opens nothing; a caller who uses this constructor must call OpenFile before any read or
        /// write.
        /// </summary>
        public AlarmdevDALC()
        {
        }

        /// <summary>
        /// Opens the file at once and turns any non-success status into an exception, so a
        /// constructed instance always starts with an open file.
        /// </summary>
        public AlarmdevDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;
                // A missing file gets its own exception type so callers can tell it apart from
                // other open failures; any other status is reported in the message of an
                // IOException.
                case BtrStatus.FileNotFound:
                    {
                        var fileNotFoundEx = new FileNotFoundException("Could not find DAT file.", datFileName);
                        throw fileNotFoundEx;
                    }
                default:
                    {
                        var ioException = new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
                        throw ioException;
                    }
            }
        }

        #endregion

        #region Open / Exists / Count

        /// <summary>
        /// Hands the caller's settings and a fixed set of numeric arguments, unchanged, to the base
        /// class's longer overload, then records and returns the status.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 236, 244, 248,
                                 -1, 217, 225, 229,
                                 -1);
            return _btrStatus;
        }

        /// <summary>
        /// Same result as Get; a true result also means commonObject now holds the stored record in
        /// place of the search values.
        /// </summary>
        public bool Exists(ref Alarmdev commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reduces GetEqual's status to a bool; a false result may be any failure status, not only
        /// a missing record, and leaves commonObject cleared.
        /// </summary>
        public bool Get(ref Alarmdev commonObject, short keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        #endregion

        #region Get Methods

        /// <summary>
        /// Each of these typed reads delegates to ExecuteBtrieveGetOperation, which first loads
        /// commonObject's buffer as the search key and then replaces or clears it with the outcome.
        /// </summary>
        public BtrStatus GetEqual(ref Alarmdev commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber));
        }

        public BtrStatus GetFirst(ref Alarmdev commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber));
        }

        public BtrStatus GetGreater(ref Alarmdev commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber));
        }

        public BtrStatus GetGreaterOrEqual(ref Alarmdev commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber));
        }

        public BtrStatus GetLast(ref Alarmdev commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber));
        }

        public BtrStatus GetLess(ref Alarmdev commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber));
        }

        public BtrStatus GetLessOrEqual(ref Alarmdev commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Collects consecutive records that match the search object's key fields; keyNumber -1
        /// instead returns every record in key 0 order and ignores commonObject, which may then be
        /// null.
        /// </summary>
        public List<Alarmdev> GetList(Alarmdev commonObject, short keyNumber)
        {
            const int unknownKeyNumber = -1;

            // Only -1 and non-negative values get past this check; -2 or lower throws before the
            // file is touched.
            if (keyNumber < unknownKeyNumber)
            {
                throw (new ArgumentOutOfRangeException("keyNumber"));
            }

            var retList = new List<Alarmdev>();

            var inRange = true;
            if (keyNumber == unknownKeyNumber)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // commonObject is required only on the keyed path, because its buffer supplies the
                // starting key.
                if (commonObject == null)
                {
                    throw (new ArgumentNullException("commonObject"));
                }
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // Starts at the first record whose key is at or after the search values; if none
                // exists the loop never runs and an empty list is returned.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // A status other than Success, such as the end of the file, ends the walk as well as a
            // failed match.
            while (((_btrStatus == BtrStatus.Success) && (inRange)))
            {
                // Alarmdev is disposable, so the scratch object used only for comparison is
                // released each pass; GetRecordData builds a separate object for each record added
                // to the list.
                using (var checkObject = new Alarmdev())
                {
                    checkObject.tRecBuffer = _datFile.Record.ValueRaw;

                    if (keyNumber == unknownKeyNumber)
                    {
                        retList.Add(GetRecordData());
                    }
                    else
                    {
                        switch (keyNumber)
                        {
                            // Key 0: BoxNum must match after trimming and upper-casing, while
                            // ZoneNum and DeviceNum are compared only when the search object gives
                            // a non-blank value. For example, BoxNum "a1 " with a blank ZoneNum
                            // returns every consecutive record whose BoxNum is "A1".
                            case 0:
                                {
                                    if (checkObject.BoxNum.Trim().ToUpper() == commonObject.BoxNum.Trim().ToUpper())
                                    {
                                        if ((checkObject.ZoneNum.Trim().ToUpper() != commonObject.ZoneNum.Trim().ToUpper()) && (string.IsNullOrEmpty(commonObject.ZoneNum.Trim()) == false))
                                        {
                                            // The break here leaves the switch, not the loop; the
                                            // loop then stops because inRange is false.
                                            inRange = false;
                                            break;
                                        }
                                        if ((checkObject.DeviceNum.Trim().ToUpper() != commonObject.DeviceNum.Trim().ToUpper()) && (string.IsNullOrEmpty(commonObject.DeviceNum.Trim()) == false))
                                        {
                                            inRange = false;
                                            break;
                                        }
                                        retList.Add(GetRecordData());
                                    }
                                    else
                                    {
                                        // Records are read in key order, so the first record whose
                                        // BoxNum differs means that no later record can match.
                                        inRange = false;
                                    }
                                    break;
                                }
                            // Key 1 follows the same rule: ModifiedDate must match, and
                            // ModifiedTime narrows the result only when it is non-blank in the
                            // search object.
                            case 1:
                                {
                                    if (checkObject.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                                    {
                                        if ((checkObject.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()) && (string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()) == false))
                                        {
                                            inRange = false;
                                            break;
                                        }
                                        retList.Add(GetRecordData());
                                    }
                                    else
                                    {
                                        inRange = false;
                                    }
                                    break;
                                }
                            // This throws only once a first record has been found; an unsupported
                            // key with no record at or after the start returns an empty list
                            // instead of throwing.
                            default:
                                {
                                    throw (new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]"));
                                }
                        }
                    }
                }
                // Moves on along the same key that positioned the walk, key 0 for the unfiltered
                // case; this read still happens after a mismatch, so _btrStatus ends up holding
                // the status of that read.
                if (keyNumber == unknownKeyNumber)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return retList;
        }

        public BtrStatus GetNext(ref Alarmdev commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber));
        }

        public BtrStatus GetPrevious(ref Alarmdev commonObject, short keyNumber = 0)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Reads the bookmarked record by its stored position and key; when no bookmark is set the
        /// call returns InvalidRecordAddress and leaves commonObject untouched.
        /// </summary>
        public BtrStatus GoToBookMark(ref Alarmdev commonObject)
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

                return _btrStatus;
            }
            _btrStatus = BtrStatus.InvalidRecordAddress;
            return _btrStatus;
        }

        /// <summary>
        /// Wraps the file's current record in a new object so that each list entry holds its own
        /// record data.
        /// </summary>
        private Alarmdev GetRecordData()
        {
            var tmpCommonObject = new Alarmdev();
            tmpCommonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return tmpCommonObject;
        }

        #endregion

        #region Step Methods

        /// <summary>
        /// Step operations take no key, so keyNumber keeps its default and is ignored by
        /// ExecuteBtrieveGetOperation.
        /// </summary>
        public BtrStatus StepFirst(ref Alarmdev commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject));
        }

        public BtrStatus StepLast(ref Alarmdev commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject));
        }

        public BtrStatus StepNext(ref Alarmdev commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject));
        }

        public BtrStatus StepPrevious(ref Alarmdev commonObject)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject));
        }

        #endregion

        #region Get Execution

        /// <summary>
        /// Central path for every typed read: load the key, run the single matching file call, then
        /// copy the result back on success or clear the object on any failure.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Alarmdev commonObject, short keyNumber = 0)
        {
            // Key-based reads such as GetEqual take their search values from this buffer, so it
            // must be loaded before the switch.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    {
                        _btrStatus = _datFile.GetEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.GetFirst:
                    {
                        _btrStatus = _datFile.GetFirst(keyNumber);
                        break;
                    }
                case BtrOpCode.GetGreater:
                    {
                        _btrStatus = _datFile.GetGreater(keyNumber);
                        break;
                    }
                case BtrOpCode.GetGreaterOrEqual:
                    {
                        _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.GetLast:
                    {
                        _btrStatus = _datFile.GetLast(keyNumber);
                        break;
                    }
                case BtrOpCode.GetLess:
                    {
                        _btrStatus = _datFile.GetLess(keyNumber);
                        break;
                    }
                case BtrOpCode.GetLessOrEqual:
                    {
                        _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.GetNext:
                    {
                        _btrStatus = _datFile.GetNext(keyNumber);
                        break;
                    }
                case BtrOpCode.GetPrevious:
                    {
                        _btrStatus = _datFile.GetPrevious(keyNumber);
                        break;
                    }
                case BtrOpCode.StepFirst:
                    {
                        _btrStatus = _datFile.StepFirst();
                        break;
                    }
                case BtrOpCode.StepLast:
                    {
                        _btrStatus = _datFile.StepLast();
                        break;
                    }
                case BtrOpCode.StepNext:
                    {
                        _btrStatus = _datFile.StepNext();
                        break;
                    }
                case BtrOpCode.StepPrevious:
                    {
                        _btrStatus = _datFile.StepPrevious();
                        break;
                    }
            }

            // Clearing on failure means a caller can't read the search values from commonObject
            // again after an unsuccessful read.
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

        #endregion

        #region Insert / Update / Delete

        /// <summary>
        /// Needs a successful Exists lookup first; if the record is not found, DeleteLast is never
        /// called and false is returned.
        /// </summary>
        public bool Delete(Alarmdev commonObject, short keyNumber = 0)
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
        /// On success the object is given the file's record buffer, so it reflects the record as
        /// the file layer holds it after the insert.
        /// </summary>
        public BtrStatus Insert(ref Alarmdev commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        public bool InsertOrUpdate(Alarmdev commonObject, short keyNumber = 0)
        {
            // The clone takes the caller's buffer before Exists runs, because Exists either loads
            // the stored record into commonObject or clears it, and the write must use the
            // caller's values.
            var objectClone = new Alarmdev { tRecBuffer = commonObject.tRecBuffer };
            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref objectClone) == BtrStatus.Success);
            }
            return (Insert(ref objectClone) == BtrStatus.Success);
        }

        /// <summary>
        /// These two wrappers differ only in the lock type they pass to Save, which applies that
        /// lock only after a new record has been inserted.
        /// </summary>
        public BtrStatus SaveAndLockMulti(Alarmdev commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.UpdateUnlockMulti);
        }

        public BtrStatus SaveAndLockSingle(Alarmdev commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.UpdateUnlockSingle);
        }

        public BtrStatus Update(ref Alarmdev commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The fixed -1 argument is passed unchanged to the file's UpdateRecord; the update
            // applies to the record the file is currently positioned on.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Rejects lock types other than None and the two update-unlock codes before it touches the
        /// file.
        /// </summary>
        private BtrStatus Save(Alarmdev commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            if ((lockType != BtrOpCode.None) && (lockType != BtrOpCode.UpdateUnlockSingle) && (lockType != BtrOpCode.UpdateUnlockMulti))
            {
                throw (new ArgumentOutOfRangeException("lockType"));
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice depends on the status left by whatever call ran last on this instance. If
            // that call succeeded, the current record is updated; otherwise a new record is
            // inserted.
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
                        case BtrOpCode.UpdateUnlockSingle:
                            // A lock failure here raises RecordLockedException, yet the status
                            // returned is the one set by the lock call, not the insert.
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.UpdateUnlockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        #endregion

        #region Locking Methods

        /// <summary>
        /// Copies the file's buffer back into commonObject whatever the status is, then throws if
        /// the base class reports the record as already locked; otherwise returns whether the lock
        /// succeeded.
        /// </summary>
        public bool LockMultiRecord(ref Alarmdev commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.Success);
        }

        /// <summary>
        /// Same sequence as LockMultiRecord but for a single-record lock; the throw comes before
        /// the bool result, so false means a failure other than a lock conflict.
        /// </summary>
        public bool LockSingleRecord(ref Alarmdev commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.Success);
        }

        #endregion
    }
}
