// ReSharper disable RedundantUsingDirective
using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;



namespace QuaveVik.Zalvero.Common.DataAccess
{
#pragma warning disable 1591
    /// <summary>
    /// Provides keyed reads, scans, inserts, updates, deletes and record locks for SorcDest records
    /// in a DAT file, through the _datFile handle and _btrStatus field it inherits from _BaseDALC.
    /// Each operation copies the object's tRecBuffer into _datFile.Record, runs one file call,
    /// stores the result in _btrStatus and, on success, copies the record buffer back into the
    /// object. Because _btrStatus is shared by every call on an instance, the outcome of one call
    /// can steer the next: Save chooses between update and insert from it. Delete and
    /// InsertOrUpdate rely on a GetEqual lookup to position the file first. The file must be
    /// opened, by the parameterized constructor or by OpenFile, before any other member is used.
    /// </summary>
    public class SorcDestDALC : _BaseDALC
    {
        /// <summary>
        /// Leaves the file unopened; the caller must call OpenFile before any read or write.
        /// </summary>
        public SorcDestDALC()
        {
        }

        /// <summary>
        /// Turns a failed open into an exception, so a constructed instance is known to have an
        /// open file. A missing file gives FileNotFoundException, and any other non-NoError status
        /// gives IOException naming that status.
        /// </summary>
        public SorcDestDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.ReadWrite, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
                                          _btrStatus.ToString() + "'");
            }
        }

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.ReadWrite,
            int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The eight trailing integers go unchanged to the base OpenFile overload along with
            // the caller's settings. The status is kept in _btrStatus so the constructor and later
            // calls can inspect it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                193, 201, 205, -1, 212, 220, 224, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Same as Get: it performs a GetEqual, so it moves the file position and also replaces the
        /// caller's buffer with the stored record, or clears it when no match is found.
        /// </summary>
        public bool Exists(ref SorcDest commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref SorcDest commonObject, short keyNumber = 0)
        {
            // Collapses the status to a bool, so "not found" and any other failure both give
            // false.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }

        public BtrStatus GetEqual(ref SorcDest commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref SorcDest commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref SorcDest commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref SorcDest commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref SorcDest commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref SorcDest commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref SorcDest commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetLessOrEqual, ref commonObject, keyNumber);
        }

        public List<SorcDest> GetList(SorcDest commonObject, short keyNumber)
        {
            // -1 is the only negative value accepted; it selects an unkeyed walk over every
            // record.
            if (keyNumber < -1) throw new ArgumentOutOfRangeException("keyNumber");

            List<SorcDest> list = new List<SorcDest>();
            bool keyMatch = true;

            if (keyNumber == -1)
            {
                // With -1 no search key is needed, so commonObject is never read and may be null.
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null) throw new ArgumentNullException("commonObject");

                // The caller's buffer supplies the key value, and GetGreaterOrEqual lands on the
                // first record at or after it in that key's order.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Ends on the first non-NoError status, such as running past the last record, or as
            // soon as a key-0 record stops matching.
            while (_btrStatus == BtrStatus.NoError && keyMatch)
            {
                // This temporary is used only to compare IDs and is disposed each pass; the list
                // receives separate objects built by GetRecordData.
                using (SorcDest newObject = new SorcDest())
                {
                    newObject.tRecBuffer = _datFile.Record.ValueRaw;


                    switch (keyNumber)
                    {
                        case -1:
                            {
                                SorcDest newCommonObject = GetRecordData();
                                list.Add(newCommonObject);
                            }
                            break;
                        case 0:
                            // Matching ignores case and surrounding spaces, so a stored ID " ab "
                            // equals a requested "AB". Because key 0 is read in order, the first
                            // non-match ends the run of equal IDs.
                            if (newObject.ID.Trim().ToUpper() == commonObject.ID.Trim().ToUpper())
                                {
                                    SorcDest newCommonObject = GetRecordData();
                                    list.Add(newCommonObject);
                                }
                                else
                                    keyMatch = false;
                            break;
                        default:
                            // Key numbers above 0 pass the range check but throw here, and only
                            // once a first record has been read. If the opening GetGreaterOrEqual
                            // fails, an empty list is returned instead.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" +
                                                        keyNumber.ToString() + "]");
                    }
                }

                // The unkeyed walk continues without a key and the keyed walk continues along the
                // same key, matching how each walk was started.
                if (keyNumber == -1)
                    _btrStatus = _datFile.GetNext();
                else
                    _btrStatus = _datFile.GetNext(keyNumber);
            }
            return list;
        }

        public BtrStatus GetNext(ref SorcDest commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref SorcDest commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetPrevious, ref commonObject, keyNumber);
        }

        public BtrStatus GoToBookMark(ref SorcDest commonObject)
        {
            // With no bookmark set, the status becomes InvalidPosition and commonObject is left
            // untouched.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // On a failed jump the caller gets a cleared record rather than stale data.
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            _btrStatus = BtrStatus.InvalidPosition;
            return _btrStatus;
        }

        public BtrStatus StepFirst(ref SorcDest commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrStepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref SorcDest commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrStepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref SorcDest commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrStepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref SorcDest commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrStepPrevious, ref commonObject);
        }


        /// <summary>
        /// Wraps the current record buffer in a new SorcDest, so each list entry holds its own
        /// object.
        /// </summary>
        private SorcDest GetRecordData()
        {
            SorcDest commonObject = new SorcDest();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref SorcDest commonObject, short keyNumber = 0)
        {
            // Loaded first because the keyed operations take their search value from the record
            // buffer. The Step operations ignore both this buffer and keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case BtrOpCode.BtrGetEqual:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.BtrGetFirst:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.BtrGetGreater:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.BtrGetGreaterOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.BtrGetLast:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.BtrGetLess:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.BtrGetLessOrEqual:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.BtrGetNext:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.BtrGetPrevious:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                case BtrOpCode.BtrStepFirst:
                    _btrStatus = _datFile.StepFirst();
                    break;
                case BtrOpCode.BtrStepLast:
                    _btrStatus = _datFile.StepLast();
                    break;
                case BtrOpCode.BtrStepNext:
                    _btrStatus = _datFile.StepNext();
                    break;
                case BtrOpCode.BtrStepPrevious:
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // After a failure the object is cleared, so callers cannot mistake leftover fields
                // for a found record.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        public bool Delete(SorcDest commonObject, short keyNumber = 0)
        {
            // The lookup must succeed before anything is deleted; a missing record returns false
            // without calling DeleteLast. Exists also rewrites commonObject's buffer with the
            // stored record.
            if (Exists(ref commonObject, keyNumber))
            {
                // Called straight after the successful GetEqual, while that record is still the
                // current position.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        public BtrStatus Insert(ref SorcDest commonObject)
        {
            // On failure the object keeps the caller's data, because the buffer is copied back
            // only on NoError.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        public bool InsertOrUpdate(SorcDest commonObject, short keyNumber = 0)
        {
            // The caller's values are copied before Exists, because Exists overwrites
            // commonObject's buffer with the stored record, or clears it when none is found.
            SorcDest newCommonObject = new SorcDest();
            newCommonObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // Update acts on the record that Exists has just positioned on.
                return Update(ref newCommonObject) == BtrStatus.NoError;
            }
            return Insert(ref newCommonObject) == BtrStatus.NoError;
        }

        public BtrStatus SaveAndLockMulti(SorcDest commonObject, short keyNumber = 0)
        {
            // Passing BtrUnlockMultiSingleWait makes Save call LockMultiRecord after a successful
            // insert.
            return Save(commonObject, keyNumber, BtrOpCode.BtrUnlockMultiSingleWait);
        }

        public BtrStatus SaveAndLockSingle(SorcDest commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.BtrUnlockSingleWait);
        }

        public BtrStatus Update(ref SorcDest commonObject)
        {
            // As with Insert, a failed update leaves the object with the values the caller
            // supplied.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        private BtrStatus Save(SorcDest commonObject, short keyNumber = 0,
            BtrOpCode lockType = BtrOpCode.BtrNoLock)
        {
            // Only these three values are accepted. BtrNoLock saves without taking any lock.
            if (lockType != BtrOpCode.BtrNoLock && lockType != BtrOpCode.BtrUnlockSingleWait &&
                lockType != BtrOpCode.BtrUnlockMultiSingleWait)
                throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Uses the status left by the previous call on this instance. After a successful read
            // it updates the current record; after any failure, including a failed lookup, it
            // inserts. Callers should therefore read the record just before saving.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.NoError)
                {
                    // Only a newly inserted record is locked; the update path takes no lock.
                    switch (lockType)
                    {
                        case BtrOpCode.BtrUnlockSingleWait:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.BtrUnlockMultiSingleWait:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        public bool LockMultiRecord(ref SorcDest commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // Unlike the Get operations, the buffer is copied back whether or not the lock
            // succeeded.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held elsewhere raises RecordLockedException instead of returning false, so
            // false signals only other failures.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");

            return _btrStatus == BtrStatus.NoError;
        }

        public bool LockSingleRecord(ref SorcDest commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Same rule as the multi-record lock: contention throws, while any other non-NoError
            // status returns false.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");

            return _btrStatus == BtrStatus.NoError;
        }
    }
#pragma warning restore 1591
}
