using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Wraps the narrative DAT file. Each call reuses the shared record buffer and keeps the last
    /// status in _btrStatus, which later calls such as Save depend on. One instance should not be
    /// used from several threads at once.
    /// </summary>
    public class PNarrDALC : _BaseDALC
    {
        #region Constructors and Destructors

        /// <summary>
        ///     Initializes a new instance of the PNarrDALC class.
        /// </summary>
        public PNarrDALC()
        {
        }

        /// <summary>
        ///     Initializes a new instance of the PNarrDALC class.
        /// </summary>
        /// <param name="datFileName">The name of the DAT file.</param>
        /// <param name="userId">The User ID to use.</param>
        /// <param name="accessMode">The file access mode.</param>
        /// <param name="cacheTimeout">
        ///     The cache timeout in milliseconds.
        ///     Set to -1 for a non-expiring cache or 0 to disable caching.
        /// </param>
        /// <param name="enableTimestamp">Enable Record Timestamps</param>
        /// <param name="systemId">The System ID to use.</param>
        public PNarrDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ") :
                base()
        {
            // OpenFile records its result in _btrStatus, and the switch below reads that field. A
            // missing file and every other non-Okay status become different exceptions, so no
            // instance is returned half-open.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.Okay:
                    // OK
                    break;

                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
                        _btrStatus.ToString() + "'");
            }
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Opens the specified Btrieve file with the indicated file locking mode.
        /// </summary>
        /// <param name="datFileName">Full pathname of data file.</param>
        /// <param name="accessMode">The file locking mode.</param>
        /// <param name="cacheTimeout">
        ///     The cache timeout in milliseconds.  Set to -1 for a non-expiring cache, or 0 to turn caching for
        ///     this file off.
        /// </param>
        /// <param name="enableTimestamp">Enable Record Timestamps</param>
        /// <param name="userId">The ID of the user operating on this file.</param>
        /// <param name="systemId">The name of the system operating on this file.</param>
        /// <returns></returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
            bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The result is stored as well as returned, because the constructor and Save read
            // _btrStatus afterwards.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1,
                -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        #region Get Methods: Get*(ref PNarr, short))

        /// <summary>
        ///     Retrieve the record where the key matches
        /// </summary>
        /// <param name="commonObject">PNarr to populate</param>
        /// <param name="keyNumber">Key number</param>
        /// <returns></returns>
        public bool Exists(ref PNarr commonObject, short keyNumber = 0)
        {
            // This behaves the same as Get. On a hit commonObject is filled with the stored
            // record, and on a miss it is cleared.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Retrieve the record where the key matches
        /// </summary>
        /// <param name="commonObject">PNarr to populate</param>
        /// <param name="keyNumber">Key number</param>
        /// <returns></returns>
        public bool Get(ref PNarr commonObject, short keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Okay);
        }

        /// <summary>
        ///     Gets a PNarr record.
        /// </summary>
        /// <param name="commonObject">A PNarr that you want to populate.</param>
        /// <param name="keyNumber">The key number to use.</param>
        /// <returns></returns>
        public BtrStatus GetEqual(ref PNarr commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Gets the first PNarr record.
        /// </summary>
        /// <param name="commonObject">A PNarr that you want to populate</param>
        /// <param name="keyNumber">The key number to use.</param>
        /// <returns></returns>
        public BtrStatus GetFirst(ref PNarr commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Gets the next PNarr record that is greater than the specified PNarr.
        /// </summary>
        /// <param name="commonObject">A PNarr</param>
        /// <param name="keyNumber">The key number to use.</param>
        /// <returns></returns>
        public BtrStatus GetGreater(ref PNarr commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Gets the PNarr record that is greater-than-or-equal to the specified record
        /// </summary>
        /// <param name="commonObject">A PNarr</param>
        /// <param name="keyNumber">The key number to use.</param>
        /// <returns></returns>
        public BtrStatus GetGreaterOrEqual(ref PNarr commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Gets the last PNarr record.
        /// </summary>
        /// <param name="commonObject">A PNarr that you want to populate</param>
        /// <param name="keyNumber">The key number to use.</param>
        /// <returns></returns>
        public BtrStatus GetLast(ref PNarr commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Gets the next PNarr record that is less than the specified PNarr.
        /// </summary>
        /// <param name="commonObject">A PNarr</param>
        /// <param name="keyNumber">The key number to use.</param>
        /// <returns></returns>
        public BtrStatus GetLess(ref PNarr commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Gets the PNarr record that is less-than-or-equal-to the specified record.
        /// </summary>
        /// <param name="commonObject">A PNarr</param>
        /// <param name="keyNumber">The key number to use.</param>
        /// <returns></returns>
        public BtrStatus GetLessOrEqual(ref PNarr commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        public List<PNarr> GetList(PNarr commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<PNarr> list = new List<PNarr>();
            bool otherCriteriaMatch = true;

            // A key of -1 lists every record in key 0 order from the first record. commonObject is
            // not read and may be null. Keys of 0 or more require commonObject, whose buffer
            // supplies the starting key value.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The scan stops at the first record that fails the filters instead of skipping it.
            // Only the contiguous run that starts at the GreaterOrEqual position is returned, so
            // matching records that come after a non-matching one are never reached.
            while (_btrStatus == BtrStatus.Okay && otherCriteriaMatch)
            {
                using (PNarr sharedNarr = new PNarr())
                {
                    sharedNarr.tRecBuffer = _datFile.Record.ValueRaw;

                    if (keyNumber == -1)
                    {
                        list.Add(GetRecordData());
                    }
                    else if (keyNumber == 0)
                    {
                        // Both sides are trimmed and upper-cased, so padding and letter case are
                        // ignored. A blank ID or Seq on commonObject acts as a wildcard for that
                        // field. For example, a blank ID with Seq "2" lists only the records for
                        // that case whose Seq is "2".
                        if (sharedNarr.CaseNum.Trim().ToUpper() == commonObject.CaseNum.Trim().ToUpper())
                        {
                            if (sharedNarr.ID.Trim().ToUpper() != commonObject.ID.Trim().ToUpper() &&
                                !string.IsNullOrEmpty(commonObject.ID.Trim()))
                            {
                                otherCriteriaMatch = false;
                            }
                            else if (sharedNarr.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper() &&
                                !string.IsNullOrEmpty(commonObject.Seq.Trim()))
                            {
                                otherCriteriaMatch = false;
                            }
                            else
                            {
                                list.Add(GetRecordData());
                            }
                        }
                        else
                        {
                            otherCriteriaMatch = false;
                        }
                    }
                    else
                    {
                        // Any key other than -1 or 0 is rejected here, inside the loop, so it
                        // throws only when the first read succeeded. If the file has no record at
                        // or after the key, an empty list comes back with no exception.
                        throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" +
                            keyNumber.ToString() + "]");
                    }
                }

                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return list;
        }

        /// <summary>
        ///     Gets the next PNarr record.
        /// </summary>
        /// <param name="commonObject">A PNarr</param>
        /// <param name="keyNumber">The key number to use.</param>
        /// <returns></returns>
        public BtrStatus GetNext(ref PNarr commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Gets the previous PNarr record.
        /// </summary>
        /// <param name="commonObject">A PNarr</param>
        /// <param name="keyNumber">The key number to use.</param>
        /// <returns></returns>
        public BtrStatus GetPrevious(ref PNarr commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        public BtrStatus GoToBookMark(ref PNarr commonObject)
        {
            // Without a bookmark, neither the file nor commonObject is touched. The call reports
            // CannotSaveRestorePosition, and that status also becomes the instance's last status.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.Okay)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }
            else
            {
                _btrStatus = BtrStatus.CannotSaveRestorePosition;
                return _btrStatus; 
            }
        }

        /// <summary>
        ///     Gets the first PNarr record.
        /// </summary>
        /// <param name="commonObject">A PNarr that you want to populate</param>
        /// <returns></returns>
        public BtrStatus StepFirst(ref PNarr commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        ///     Gets the last PNarr record.
        /// </summary>
        /// <param name="commonObject">A PNarr that you want to populate</param>
        /// <returns></returns>
        public BtrStatus StepLast(ref PNarr commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        ///     Gets the next PNarr record.
        /// </summary>
        /// <param name="commonObject">A PNarr</param>
        /// <returns></returns>
        public BtrStatus StepNext(ref PNarr commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        ///     Gets the previous PNarr record.
        /// </summary>
        /// <param name="commonObject">A PNarr</param>
        /// <returns></returns>
        public BtrStatus StepPrevious(ref PNarr commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        private PNarr GetRecordData()
        {
            PNarr narr = new PNarr();
            narr.tRecBuffer = _datFile.Record.ValueRaw;
            return narr;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PNarr commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first so the Get operations take their key value from
            // it. Step operations walk physical order and ignore keyNumber.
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

            // On success the caller's object holds the record that was read. On any failure it is
            // cleared, so a caller cannot reuse its key fields after a miss without setting them
            // again.
            if (_btrStatus == BtrStatus.Okay)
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

        #region Write Methods: *(ref PNarr)

        /// <summary>
        ///     Deletes the PNarr record.
        /// </summary>
        /// <param name="commonObject">A PNarr</param>
        /// <param name="keyNumber">The key number to use.</param>
        public bool Delete(PNarr commonObject, short keyNumber = 0)
        {
            // Exists must come first: its GetEqual positions the file on the matching record, and
            // DeleteLast is called only after that lookup succeeded. On a miss the passed object
            // is cleared by the failed lookup and nothing is deleted.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.Okay)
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
        ///     Inserts the PNarr record.
        /// </summary>
        /// <param name="commonObject">A PNarr</param>
        public BtrStatus Insert(ref PNarr commonObject)
        {
            // The buffer is copied back only on success. After a failed insert the caller keeps
            // its own values, and the error is in the returned status.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Okay)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        ///     Determines if the record already exists and attempts to either insert or update the record.
        /// </summary>
        /// <param name="commonObject">A PNarr</param>
        /// <param name="keyNumber">The key number to use.</param>
        public bool InsertOrUpdate(PNarr commonObject, short keyNumber = 0)
        {
            PNarr narr = new PNarr();
            // The caller's values are copied before Exists runs, because Exists overwrites
            // commonObject's buffer with the stored record on a hit and clears it on a miss. The
            // copy is what gets written. Update relies on the file being positioned by the
            // GetEqual inside Exists.
            narr.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref narr) == BtrStatus.Okay;
            }
            else
            {
                return Insert(ref narr) == BtrStatus.Okay;
            }
        }

        /// <summary>
        ///     Saves and Multi-Locks the PNarr record.
        /// </summary>
        /// <param name="commonObject">A PNarr</param>
        /// <param name="keyNumber">The key number to use.</param>
        public BtrStatus SaveAndLockMulti(PNarr commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.MultiLocking);
        }

        /// <summary>
        ///     Saves and Single-Locks the PNarr record.
        /// </summary>
        /// <param name="commonObject">A PNarr</param>
        /// <param name="keyNumber">The key number to use.</param>
        public BtrStatus SaveAndLockSingle(PNarr commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleLocking);
        }

        /// <summary>
        ///     Updates the PNarr record.
        /// </summary>
        /// <param name="commonObject">A PNarr</param>
        public BtrStatus Update(ref PNarr commonObject)
        {
            // This writes to the record the file is currently positioned on, so a successful read
            // or lock of the intended record must come before it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Okay)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        private BtrStatus Save(PNarr commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.UnKnown)
        {
            // Only UnKnown (no lock), SingleLocking and MultiLocking are accepted.
            if ((lockType != BtrOpCode.UnKnown) && (lockType != BtrOpCode.SingleLocking) && (lockType != BtrOpCode.MultiLocking))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // This branches on the status left by whatever operation ran last on this instance,
            // not on a lookup made here. Okay means the record is updated and no lock is taken;
            // any other status, including a miss from a prior GetEqual, means the record is
            // inserted.
            if (_btrStatus == BtrStatus.Okay)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Okay)
                {
                    // Locking happens only after a successful insert. The lock methods overwrite
                    // _btrStatus, so Save returns the lock status rather than the insert status,
                    // and a held lock raises RecordLockedException out of Save.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleLocking:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultiLocking:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default:
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        #region Lock Methods

        /// <summary>
        ///     Locks the specified record for multi-user.
        /// </summary>
        /// <param name="keyNumber">The key to use.</param>
        /// <param name="commonObject">Record to lock.</param>
        /// <returns>
        ///     True if the record was successfully locked.
        /// </returns>
        public bool LockMultiRecord(ref PNarr commonObject, short keyNumber)
        {
            // The buffer is copied back whatever the status is. A record held by another user
            // raises RecordLockedException instead of returning false. False means some other
            // failure status.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Okay;
        }

        /// <summary>
        ///     Locks the specified record for single user.
        /// </summary>
        /// <param name="keyNumber">The key to use.</param>
        /// <param name="commonObject">Record to lock.</param>
        /// <returns>
        ///     True if the record was successfully locked.
        /// </returns>
        public bool LockSingleRecord(ref PNarr commonObject, short keyNumber)
        {
            // As with the multi lock, the buffer is always copied back, and a record already in
            // use throws instead of returning false.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Okay;
        }

        #endregion

        #endregion

        #endregion
    }
}
