/*
 * Wraps one keyed record file in typed lookups, scans, inserts, updates, deletes and locks for
 * CitHdExt records, all built on the _datFile handle and the _btrStatus field inherited from
 * _BaseDALC. Most public calls copy the caller's tRecBuffer into _datFile.Record.ValueRaw, run one
 * file operation, store its status in _btrStatus and copy the resulting buffer back. Because
 * _btrStatus outlives each call, later calls can depend on earlier ones: Save chooses update or
 * insert from it, and Delete and InsertOrUpdate rely on Exists to position the file first. A file
 * must be opened, by the constructor or OpenFile, before any other member is used.
 */
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;
using System;
using System.Collections.Generic;
using System.IO;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access class for CitHdExt records, keeping the file handle and last status in the base
    /// class so that a sequence of calls on one instance shares a file position.
    /// </summary>
    public class CitHdExtDALC : _BaseDALC
    {
        /// <summary>
        /// Creates the object without opening a file, so OpenFile must be called before any record
        /// operation.
        /// </summary>
        public CitHdExtDALC()
            : base()
        {
        }

        /// <summary>
        /// Opens the file at once and turns a failed open into an exception instead of a status.
        /// </summary>
        public CitHdExtDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode=BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout: cacheTimeout, enableTimestamp: enableTimestamp, userId: userId, systemId: systemId);
            // Only NoError lets construction finish; a missing file and every other status both
            // throw, so a constructed object always has an open file.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    {
                        break;
                    }
                case BtrStatus.FileNotFound:
                    {
                        throw new FileNotFoundException("Could not find DAT file.", datFileName);
                    }
                    
                default:
                    {
                        throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
                    }
            }
        }
        
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // Passes the caller's options together with a fixed list of numeric arguments to the
            // base OpenFile, then keeps the status both in _btrStatus and as the return value.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 70, 78, 82, -1, 89, 97, 101, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Same result as Get; on success the object is filled with the stored record and the file
        /// is positioned on it, on failure the object is cleared.
        /// </summary>
        public bool Exists(ref CitHdExt commonObject, short keyNumber = 0)
        {
            bool functionReturnValue = false;
            functionReturnValue = Get(ref commonObject, keyNumber);
            return functionReturnValue;
        }

        public bool Get(ref CitHdExt commonObject, short keyNumber = 0)
        {
            // Collapses the status to a bool, so not-found and real I/O errors both give false;
            // read _btrStatus to tell them apart.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }

        public BtrStatus GetEqual(ref CitHdExt commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref CitHdExt commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref CitHdExt commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref CitHdExt commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref CitHdExt commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref CitHdExt commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref CitHdExt commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Collects records either for the whole file (keyNumber -1) or for every record whose key
        /// 0 or key 1 field matches commonObject.
        /// </summary>
        public List<CitHdExt> GetList(CitHdExt commonObject, short keyNumber)
        {
            // Values below -1 are rejected before any file access; keys above 1 are only rejected
            // once a first record has been found.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<CitHdExt> list = new List<CitHdExt>();
            bool includeRecord = true;

            // With -1 the file is read from its first record and commonObject is never used, so it
            // may be null.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if(commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // The caller's buffer supplies the key value, and the file is positioned at the
                // first record whose key is equal or greater.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends at the first mismatching record or the first non-NoError status, such
            // as end of file; if the first positioning fails the list is empty and no key check is
            // made.
            while (_btrStatus == BtrStatus.NoError && includeRecord)
            {
                // This temporary object only decodes fields for the comparison and is disposed
                // each pass; the list gets separate objects from GetRecordData.
                using (CitHdExt record = new CitHdExt())
                {
                    record.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case 0:
                            {
                                // Comparison ignores case and surrounding spaces, so a stored "
                                // ab12 " matches a search value "AB12"; since records arrive in
                                // key order, the first non-match means no more matches follow.
                                if (record.CitationNum.Trim().ToUpper() == commonObject.CitationNum.Trim().ToUpper())
                                {
                                    list.Add(GetRecordData());
                                }
                                else
                                {
                                    includeRecord = false;
                                }
                                break;
                            }
                        case 1:
                            {
                                if (record.IncidentNum.Trim().ToUpper() == commonObject.IncidentNum.Trim().ToUpper())
                                {
                                    list.Add(GetRecordData());
                                }
                                else
                                {
                                    includeRecord = false;
                                }
                                break;
                            }
                        default:
                            {
                                // Reached with -1, which adds every record, or with keys 2 and
                                // above, which throw on the first record found.
                                if (keyNumber == -1)
                                {
                                    list.Add(GetRecordData());
                                }
                                else
                                {
                                    throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                                }
                                break;
                            }
                    }
                }
                // The whole-file scan advances with the key-less GetNext, while a keyed search
                // advances in the order of the key used to position.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return list;
        }

        public BtrStatus GetNext(ref CitHdExt commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref CitHdExt commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns to the record recorded in the file's bookmark, read by its stored address and
        /// key.
        /// </summary>
        public BtrStatus GoToBookMark(ref CitHdExt commonObject)
        {
            if (_datFile.BookmarkIsSet)
            {
                // Status is kept in _btrStatus like every other read, so a later Save sees it.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.NoError)
                {
                    // On success the object gets the bookmarked record; on failure it is cleared,
                    // matching the read operations.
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
                // Bookmark isn't set so set and return an error
                _btrStatus = BtrStatus.InvalidRecordAddress;
                // The caller's object is left as it was in this branch because no read was tried.
                return _btrStatus;
            }
        }

        /// <summary>
        /// Step operations take no key number and ignore keyNumber in the shared helper.
        /// </summary>
        public BtrStatus StepFirst(ref CitHdExt commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref CitHdExt commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref CitHdExt commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref CitHdExt commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Builds a new object from the current file buffer so each list entry holds its own
        /// record.
        /// </summary>
        private CitHdExt GetRecordData()
        {
            CitHdExt recordToAdd = new CitHdExt();
            recordToAdd.tRecBuffer = _datFile.Record.ValueRaw;
            return recordToAdd;
        }

        /// <summary>
        /// Shared path for every single-record read: load the caller's key buffer, run the chosen
        /// operation, then either copy the found record back or clear the object.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CitHdExt commonObject, short keyNumber = 0)
        {
            // The caller's buffer must be loaded first because Get operations read their search
            // key from it.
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

            // A failed read clears the object, so after a not-found result the caller's key values
            // are gone too.
            if (_btrStatus == BtrStatus.NoError)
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
        /// Deletes the record matching the object on the given key; false covers both not found and
        /// a failed delete.
        /// </summary>
        public bool Delete(CitHdExt commonObject, short keyNumber = 0)
        {
            {
                // Exists positions the file on the matching record and overwrites or clears the
                // object's buffer; DeleteLast is called right after, with no other file operation
                // in between.
                if (Exists(ref commonObject, keyNumber))
                {
                    _btrStatus = DeleteLast();
                    if (_btrStatus == BtrStatus.NoError)
                        return true;
                    else
                        return false;
                }
                else
                {
                    return false;
                }
            }
        }

        public BtrStatus Insert(ref CitHdExt commonObject)
        {
            // On success the buffer is copied back, so the caller sees the record as the file
            // returned it after the insert.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        public bool InsertOrUpdate(CitHdExt commonObject, short keyNumber = 0)
        {
            // A copy of the caller's data is taken before Exists, because Exists replaces the
            // object's buffer with the stored record or clears it.
            CitHdExt newRecord = new CitHdExt();

            newRecord.tRecBuffer = commonObject.tRecBuffer;

            // When the record exists, Exists has just positioned the file on it, which the
            // following Update depends on.
            if (Exists(ref commonObject, keyNumber))
            {
                return (Update(ref newRecord) == BtrStatus.NoError);
            }
            else
            {
                return (Insert(ref newRecord) == BtrStatus.NoError);
            }
        }

        /// <summary>
        /// Saves through the shared Save path, which locks the record with a multiple-record lock
        /// only when it was newly inserted.
        /// </summary>
        public BtrStatus SaveAndLockMulti(CitHdExt commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SaveAndLockMulti);
        }

        /// <summary>
        /// Same as SaveAndLockMulti but with a single-record lock.
        /// </summary>
        public BtrStatus SaveAndLockSingle(CitHdExt commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SaveAndLockSingle);
        }

        public BtrStatus Update(ref CitHdExt commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Rewrites the record the file is currently positioned on, so a successful read of
            // that record should come first.
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Decides between update and insert from the status left by the previous call on this
        /// instance, not from a fresh lookup.
        /// </summary>
        private BtrStatus Save(CitHdExt commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only a lockType whose integer value is -1, or one of the two save-and-lock codes, is
            // accepted.
            if (((int) lockType != -1) && (lockType != BtrOpCode.SaveAndLockSingle) && (lockType != BtrOpCode.SaveAndLockMulti))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Example: after GetEqual returns NoError the record is updated and no lock is taken;
            // after GetEqual returns not found, the record is inserted and then locked.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError)
                {
                    // The lock call overwrites _btrStatus, so the status returned is the lock's
                    // status, and a lock conflict throws RecordLockedException.
                    switch (lockType)
                    {
                        case BtrOpCode.SaveAndLockSingle:
                            {
                                LockSingleRecord(ref commonObject, keyNumber);
                                break;
                            }
                        case BtrOpCode.SaveAndLockMulti:
                            {
                                LockMultiRecord(ref commonObject, keyNumber);
                                break;
                            }
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Finds the record by the object's key while taking a multiple-record lock on it.
        /// </summary>
        public bool LockMultiRecord(ref CitHdExt commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, unlike the reads, which clear the
            // object on failure.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // RecordWasLocked comes from the base class; when it is true an exception is thrown
            // instead of returning false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            else
            {
                return (_btrStatus == BtrStatus.NoError);
            }
        }

        /// <summary>
        /// Same as LockMultiRecord but takes a single-record lock.
        /// </summary>
        public bool LockSingleRecord(ref CitHdExt commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // As in the multi-record lock, the buffer is copied back even when the lock fails.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            else
            {
                return (_btrStatus == BtrStatus.NoError);
            }
        }
    }
}
