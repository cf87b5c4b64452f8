/*
 * Reads and writes RunAlt records in one Btrieve DAT file. The constructor opens the file and
 * turns failure statuses into exceptions. The Get, Step, list, insert, update, delete and lock
 * methods then move raw record buffers between a RunAlt and the file's shared record buffer. Each
 * operation stores its outcome in the inherited _btrStatus field, and Save reads that field to
 * choose between update and insert, so call order matters. Most single-record reads go through
 * ExecuteBtrieveGetOperation, which loads the caller's buffer as the search key, runs the
 * operation, then copies the found record back or clears the object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    ///   RunAlt DALC.
    /// </summary>
    public class RunAltDALC: _BaseDALC
    {
         public RunAltDALC()
            : base()
        {
        }

        /// <summary>
        /// Opens the file at once, so a constructed instance is ready for reads. userId and
        /// systemId default to a single space.
        /// </summary>
        public RunAltDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
            : base()
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // FileNotFound becomes FileNotFoundException carrying the file name. Any other
            // non-successful status becomes IOException with the status in its message, so callers
            // never get an unopened instance.
            switch (_btrStatus)
            {
                case BtrStatus.Successful:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString()  + "'");
            }
        }

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // Forwards to the base overload with this record layout's fixed argument list. The
            // status is kept in _btrStatus as well as returned, so a later Save sees it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 47, 55, 59, -1, 66, 74, 78, -1);
            return _btrStatus;
        }

        public bool Exists(ref RunAlt commonObject, short keyNumber = 0)
        {
            // Exists is a full GetEqual read: on a hit it overwrites commonObject with the stored
            // record, and on a miss it clears it through tClearRec.
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref RunAlt commonObject, short keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Successful;
        }

        public BtrStatus GetEqual(ref RunAlt commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref RunAlt commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref RunAlt commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref RunAlt commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref RunAlt commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref RunAlt commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref RunAlt commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns every consecutive record that matches commonObject on the chosen key, starting
        /// at the first key value not less than commonObject's. keyNumber -1 instead returns the
        /// whole file in key 0 order.
        /// </summary>
        public List<RunAlt> GetList(RunAlt commonObject, short keyNumber)
        {
            // -1 is the whole-file mode, so only values below it are rejected here. Values above 3
            // pass this check and are rejected in the loop.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var list = new List<RunAlt>();
            var include = true;

            switch (keyNumber)
            {
                case -1:
                    // Whole-file mode does not read commonObject, so null is accepted only for
                    // keyNumber -1.
                    _btrStatus = _datFile.GetFirst(0);
                    break;

                default:
                    if (commonObject == null)
                    {
                        throw new ArgumentNullException("commonObject");
                    }
                    
                    // The caller's buffer supplies the key value that GetGreaterOrEqual positions
                    // from.
                    _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
            }

            // The scan stops on the first non-successful status, such as end of file, or once
            // include turns false. A key number above 3 throws only if the first read succeeds; if
            // it fails, an empty list comes back.
            while (_btrStatus == BtrStatus.Successful && include)
            {
                // record is a temporary view of the current row, used only for comparison and
                // disposed each pass. Entries added to the list are fresh objects from
                // GetRecordData.
                using (var record = new RunAlt())
                {
                    record.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            list.Add(GetRecordData());
                            break;

                        // Comparisons trim and upper-case both sides, so "ab " matches "AB". The
                        // first mismatch ends the scan rather than skipping the row, which relies
                        // on matching rows being adjacent in this key's order.
                        case 0:
                            if (record.GUID.Trim().ToUpper() == commonObject.GUID.Trim().ToUpper())
                            {
                                list.Add(GetRecordData());
                            }
                            else
                            {
                                include = false;
                            }
                            break;

                        case 1:
                            if (record.UnitID.Trim().ToUpper() == commonObject.UnitID.Trim().ToUpper())
                            {
                                // An empty or blank PrimaryType or Jur on commonObject acts as a
                                // wildcard. Example: UnitID "U1", PrimaryType "", Jur "X" lists U1
                                // rows until the first U1 row whose Jur is not X, then stops. This
                                // break leaves only the switch; the loop ends because include is
                                // false.
                                if (record.PrimaryType.Trim().ToUpper() != commonObject.PrimaryType.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.PrimaryType.Trim()))
                                {
                                    include = false;
                                    break;
                                }
                                if (record.Jur.Trim().ToUpper() != commonObject.Jur.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Jur.Trim()))
                                {
                                    include = false;
                                    break;
                                }
                                list.Add(GetRecordData());
                            }
                            else
                            {
                                include = false;
                            }
                            break;

                        case 2:
                            if (record.UnitID.Trim().ToUpper() == commonObject.UnitID.Trim().ToUpper())
                            {
                                // Same scheme as key 1, but filtering on AlternateType instead of
                                // PrimaryType.
                                if (record.AlternateType.Trim().ToUpper() != commonObject.AlternateType.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.AlternateType.Trim()))
                                {
                                    include = false;
                                    break;
                                }
                                if (record.Jur.Trim().ToUpper() != commonObject.Jur.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Jur.Trim()))
                                {
                                    include = false;
                                    break;
                                }
                                list.Add(GetRecordData());
                            }
                            else
                            {
                                include = false;
                            }
                            break;

                        case 3:
                            // Key 3 groups by Jur, with AlternateType as the optional filter;
                            // blank means any.
                            if (record.Jur.Trim().ToUpper() == commonObject.Jur.Trim().ToUpper())
                            {
                                if (record.AlternateType.Trim().ToUpper() != commonObject.AlternateType.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.AlternateType.Trim()))
                                {
                                    include = false;
                                    break;
                                }
                                list.Add(GetRecordData());
                            }
                            else
                            {
                                include = false;
                            }
                            break;

                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // Advances along the same key used to position, with key 0 for whole-file mode, so
                // the list keeps that key's order.
                _btrStatus = keyNumber == -1 ? _datFile.GetNext(0) : _datFile.GetNext(keyNumber);
            }
            return list;
        }

        public BtrStatus GetNext(ref RunAlt commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref RunAlt commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Reads the record at the file's stored bookmark and its key. With no bookmark set, it
        /// returns InvalidPosition and leaves commonObject untouched.
        /// </summary>
        public BtrStatus GoToBookMark(ref RunAlt commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Successful)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            _btrStatus = BtrStatus.InvalidPosition;
            return _btrStatus;
        }

        /// <summary>
        /// Step operations move in physical order without a key, so ExecuteBtrieveGetOperation's
        /// default keyNumber is passed but not used.
        /// </summary>
        public BtrStatus StepFirst(ref RunAlt commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref RunAlt commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref RunAlt commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref RunAlt commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Wraps a new RunAlt around the file's current record buffer, so list entries are separate
        /// objects from the loop's disposable record.
        /// </summary>
        private RunAlt GetRecordData()
        {
            var newRecord = new RunAlt();
            newRecord.tRecBuffer = _datFile.Record.ValueRaw;
            return newRecord;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref RunAlt commonObject, short keyNumber = 0)
        {
            // Loads the caller's buffer before the operation because the key-based gets read their
            // search key from the record buffer.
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

            // On success the caller's object receives the found record. On any failure it is
            // cleared, so a miss never leaves stale data in commonObject.
            if (_btrStatus == BtrStatus.Successful)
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
        /// Finds the record by keyNumber with Exists, then calls the base DeleteLast right after
        /// that successful read. It returns false both when no record matches and when the delete
        /// fails.
        /// </summary>
        public bool Delete(RunAlt commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Successful)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        public BtrStatus Insert(ref RunAlt commonObject)
        {
            // The file's response buffer is copied back only on success, so after a failed insert
            // commonObject still holds what the caller passed.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Successful)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        public bool InsertOrUpdate(RunAlt commonObject, short keyNumber = 0)
        {
            // The caller's buffer is taken before Exists runs, because Exists replaces
            // commonObject on a hit and clears it on a miss. The update or insert then writes the
            // caller's values. Example: a hit updates the row just read; a miss inserts a new one.
            var record = new RunAlt { tRecBuffer = commonObject.tRecBuffer };
            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref record) == BtrStatus.Successful;
            }
            return Insert(ref record) == BtrStatus.Successful;
        }

        public BtrStatus SaveAndLockMulti(RunAlt commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMultiRecord);
        }

        public BtrStatus SaveAndLockSingle(RunAlt commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingleRecord);
        }

        public BtrStatus Update(ref RunAlt commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Updates the record at the current position, so a successful read of the target
            // record must come just before this call.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.Successful)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// BtrOpCode.None means "no lock". Any lock type other than the single or multi record
        /// lock is rejected before the file is touched.
        /// </summary>
        private BtrStatus Save(RunAlt commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Rejected lock types throw before the record buffer or _btrStatus is touched.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.LockSingleRecord && lockType != BtrOpCode.LockMultiRecord)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice depends only on the status left by the previous operation on this
            // instance. A successful Get just before Save means update; a failed lookup means
            // insert. Calling Save without a lookup first makes the outcome depend on whatever ran
            // last.
            if (_btrStatus == BtrStatus.Successful)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Successful)
                {
                    // The lock is taken only after a successful insert, never after an update. The
                    // lock call overwrites _btrStatus, so in that case Save returns the lock's
                    // status, not the insert's.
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

        public bool LockMultiRecord(ref RunAlt commonObject, short keyNumber)
        {
            // The buffer is copied back even when the lock fails, so commonObject reflects
            // whatever the file returned.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record or file held elsewhere raises RecordLockedException instead of returning
            // false. Callers get false only for other non-successful statuses.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Successful;
        }

        public bool LockSingleRecord(ref RunAlt commonObject, short keyNumber)
        {
            // Same flow as LockMultiRecord, using the single-record lock.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Successful;
        }
    }
}
