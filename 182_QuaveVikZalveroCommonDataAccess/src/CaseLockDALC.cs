using System;
using System.Collections.Generic;
using System.IO;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access for case-lock records. Every operation stores its result in _btrStatus, and Save
    /// depends on the value left by the operation before it.
    /// </summary>
    public class CaseLockDALC : _BaseDALC
    {
        public CaseLockDALC()
        {
        }

        public CaseLockDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // A failed open throws, so a constructed instance always has an open file. A missing
            // file gets its own exception type, carrying the file name.
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        /// <summary>
        /// Opens an existing file specified by datFileName using the supplied accessMode.
        /// </summary>
        /// <returns>BtrStatus result of attempting to open the file</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is kept in _btrStatus as well as returned, so later calls such as Save
            // see it.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 35, 43, 47, -1, 54, 62, 66, -1);

            return _btrStatus;
        }

        #region GetFunctions
        /// <summary>
        /// Same as GetEqual. It is suggested that this be used when checking for a record's existence.
        /// </summary>
        /// <param name="commonObject">Common object to store results of query</param>
        /// <param name="keyNumber">The key number to query against. Default to primary key.</param>
        /// <returns>TRUE if record is found, else FALSE</returns>
        public bool Exists(ref CaseLock commonObject, Int16 keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Same as GetEqual. It is suggested that this be used for general queries.
        /// </summary>
        /// <param name="commonObject">Common object to store results of query</param>
        /// <param name="keyNumber">The key number to query against. Default to primary key.</param>
        /// <returns>TRUE if record is found, else FALSE</returns>
        public bool Get(ref CaseLock commonObject, Int16 keyNumber = 0)
        {
            // Any status other than Ok, not just "not found", is reported as false. Read
            // _btrStatus for the actual reason.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        }

        public BtrStatus GetEqual(ref CaseLock commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref CaseLock commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref CaseLock commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref CaseLock commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref CaseLock commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref CaseLock commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref CaseLock commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Queries by commonObject and KeyNumber.
        /// </summary>
        /// <param name="commonObject">A CaseLock object.</param>
        /// <param name="keyNumber">The key number to query against.</param>
        /// <returns>A List of CaseLock.</returns>
        /// <exception cref="ArgumentException">Keynumber is not a valid value.</exception>
        /// <exception cref="ArgumentNullException">commonObject cannot be null.</exception>
        /// <exception cref="ArgumentOutOfRangeException">KeyNumber is less than -1.</exception>
        public List<CaseLock> GetList(CaseLock commonObject, Int16 keyNumber)
        {
            // -1 is the all-records mode. Keys 0 and 1 are filtered below; any other non-negative
            // key is rejected only once a record is read.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<CaseLock> recordsFound = new List<CaseLock>();
            Boolean matchingCriteria = true;
            // -1 lists every record in key 0 order with no filtering. commonObject may then be
            // null, because it is neither read nor validated.
            if (keyNumber == -1)
            {
                //setup query to retrieve all records
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                //validate object
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                //setup query to retrieve matching records
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // The scan starts at the first key at or after the query's buffer and moves
                // forward with GetNext on the same key until a record fails the criteria or the
                // file runs out.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Ok && matchingCriteria)
            {
                using (CaseLock newRecord = new CaseLock())
                {
                    //get data from file
                    newRecord.tRecBuffer = _datFile.Record.ValueRaw;

                    //test query results as required (btrieve will give back everything from the starting point down,
                    //so we need to test for some results to ensure a proper return set)
                    switch (keyNumber)
                    {
                        case -1:
                            {
                                //add record to results
                                recordsFound.Add(GetRecordData());
                                break;
                            }

                        case 0:
                            {
                                // Key 0 results are ordered by case type first, so the first
                                // record with another case type ends the scan. The other fields
                                // act as filters only when they are non-blank in the query; a
                                // blank field matches anything. All comparisons ignore case and
                                // surrounding spaces, so a query "ab " matches "AB".
                                if (newRecord.CaseType.Trim().ToUpper() == commonObject.CaseType.Trim().ToUpper())
                                {
                                    if (newRecord.CaseNumber.Trim().ToUpper() != commonObject.CaseNumber.Trim().ToUpper())
                                    {
                                        if (!String.IsNullOrEmpty(commonObject.CaseNumber.Trim()))
                                        {
                                            // A mismatch on a non-blank field ends the whole scan
                                            // instead of skipping this record. The break leaves
                                            // the switch before the record is added.
                                            matchingCriteria = false;
                                            break;
                                        }
                                    }

                                    if (newRecord.LockedByType.Trim().ToUpper() != commonObject.LockedByType.Trim().ToUpper())
                                    {
                                        if (!String.IsNullOrEmpty(commonObject.LockedByType.Trim()))
                                        {
                                            matchingCriteria = false;
                                            break;
                                        }
                                    }

                                    if (newRecord.LockedByCode.Trim().ToUpper() != commonObject.LockedByCode.Trim().ToUpper())
                                    {
                                        if (!String.IsNullOrEmpty(commonObject.LockedByCode.Trim()))
                                        {
                                            matchingCriteria = false;
                                            break;
                                        }
                                    }

                                    //add record to results
                                    recordsFound.Add(GetRecordData());
                                }
                                else
                                {
                                    matchingCriteria = false;
                                }

                                break;
                            }

                        case 1:
                            {
                                // Key 1 requires LockedByType to match. LockedByCode filters only
                                // when non-blank, and as with key 0, a mismatch stops the scan.
                                if (newRecord.LockedByType.Trim().ToUpper() == commonObject.LockedByType.Trim().ToUpper())
                                {
                                    if (newRecord.LockedByCode.Trim().ToUpper() != commonObject.LockedByCode.Trim().ToUpper())
                                    {
                                        if (!String.IsNullOrEmpty(commonObject.LockedByCode.Trim()))
                                        {
                                            matchingCriteria = false;
                                            break;
                                        }
                                    }

                                    //add record to results
                                    recordsFound.Add(GetRecordData());
                                }
                                else
                                {
                                    matchingCriteria = false;
                                }

                                break;
                            }

                        default:
                            {
                                // This is reached only after a first record has been read. With an
                                // empty file, or nothing at or after the start key, an unsupported
                                // keyNumber returns an empty list and does not throw.
                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                            }
                    }
                }

                //get next record from file
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return recordsFound;
        }


        public BtrStatus GetNext(ref CaseLock commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref CaseLock commonObject, Int16 keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record that was previously pointed to by the file's bookmark
        /// </summary>
        /// <param name="commonObject">The common object to store the result</param>
        /// <returns>Btrieve status of the operation</returns>
        public BtrStatus GoToBookMark(ref CaseLock commonObject)
        {
            // Without a bookmark this returns InvalidRecordAddress and leaves commonObject
            // untouched. A failed jump clears it.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.Ok)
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
                _btrStatus = BtrStatus.InvalidRecordAddress;
                return _btrStatus;
            }
        }

        public BtrStatus StepFirst(ref CaseLock commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref CaseLock commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref CaseLock commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref CaseLock commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Creates a new in memory object containing a copy of the current record.
        /// </summary>
        /// <returns>New in memory object containing a copy of the current record.</returns>
        private CaseLock GetRecordData()
        {
            CaseLock item = new CaseLock();
            item.tRecBuffer = _datFile.Record.ValueRaw;
            return item;
        }

        /// <summary>
        /// Executes the GetXXX operation as specified by the BtrOpCode value.
        /// </summary>
        /// <param name="keyNumber">The key number to query against.</param>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CaseLock commonObject, Int16 keyNumber = 0)
        {
            // Keyed gets read their search values from the file's record buffer, so the caller's
            // values are loaded first. Step operations move in physical order and take no key
            // number.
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

            // On success the caller's object receives the found record. On any failure it is
            // cleared, so its search values are lost and must be set again before another lookup.
            if (_btrStatus == BtrStatus.Ok)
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
        #region Standard Functions
        /// <summary>
        /// Delete the object from Btrieve.  Verifies that the data is there before trying to delete it.
        /// </summary>
        /// <param name="commonObject">The common object to delete.</param>
        /// <param name="keyNumber">The key number to query against. Default is primary key.</param>
        /// <returns>TRUE if it successfully deleted, else FALSE.</returns>
        public bool Delete(CaseLock commonObject, Int16 keyNumber = 0)
        {
            // Exists must run first. It positions the file on the matching record, and DeleteLast
            // then acts on the record just found. On a miss nothing is deleted and the result is
            // false.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.Ok)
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

        public BtrStatus Insert(ref CaseLock commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            // The caller's object is refreshed from the file only on success. On failure it keeps
            // the values it was called with.
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Insert or Update the data to Btrieve.  Verifies if there is a record already, and if 
        /// so, will do an update instead of an insert
        /// </summary>
        /// <param name="commonObject">The common object to insert or update.</param>
        /// <param name="keyNumber">The key number to query against. Default is primary key.</param>
        /// <returns>TRUE if it successfully, else FALSE.</returns>
        public bool InsertOrUpdate(CaseLock commonObject, Int16 keyNumber = 0)
        {
            CaseLock existingRecord = new CaseLock();
            // Exists runs on a copy of the caller's values, because it overwrites the object it
            // is given with the stored record on a hit or clears it on a miss. The caller's object
            // is what gets written, so afterwards it holds what was saved.
            existingRecord.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref existingRecord, keyNumber))
            {
                return (Update(ref commonObject) == BtrStatus.Ok);
            }
            else
            {
                return (Insert(ref commonObject) == BtrStatus.Ok);
            }
        }

        /// <summary>
        /// Save commonObject. If the commonObject is not currently on btrieve's memory buffer, it will be added, and its existing multi lock will be
        /// maintained if LockMode is LockMulti or its existing single lock will be maintained if LockMode is LockSingle.
        /// </summary>
        /// <param name="commonObject">The common object to save.</param>
        /// <param name="keyNumber">The key number to query against. Default to primary key.</param>
        /// <returns>BtrStatus result</returns>
        public BtrStatus SaveAndLockMulti(CaseLock commonObject, Int16 keyNumber = 0)
        {
            // The multi lock is applied only when Save takes the insert path. An update leaves the
            // lock state as it was.
            return Save(commonObject, keyNumber, BtrOpCode.MultiLock);
        }

        /// <summary>
        /// Save commonObject. If the commonObject is not currently on btrieve's memory buffer, it will be added, and its existing multi lock will be
        /// maintained if LockMode is LockMulti or its existing single lock will be maintained if LockMode is LockSingle.
        /// </summary>
        /// <param name="commonObject">The common object to save.</param>
        /// <param name="keyNumber">The key number to query against. Default to primary key.</param>
        /// <returns>BtrStatus result</returns>
        public BtrStatus SaveAndLockSingle(CaseLock commonObject, Int16 keyNumber = 0)
        {
            // The single lock is applied only when Save takes the insert path. An update leaves
            // the lock state as it was.
            return Save(commonObject, keyNumber, BtrOpCode.SingleLock);
        }

        public BtrStatus Update(ref CaseLock commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);

            // The caller's object is refreshed only on success. On failure it keeps the values it
            // was called with.
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Save commonObject. If the commonObject is not currently on btrieve's memory buffer, it will be added, and its existing lock status will be
        /// maintained if none is specified.
        /// </summary>
        /// <param name="commonObject">The common object to save.</param>
        /// <param name="keyNumber">The key number to query against. Default to primary key.</param>
        /// <param name="lockType">Specify lock type to apply.</param>
        /// <returns>BtrStatus result</returns>
        private BtrStatus Save(CaseLock commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // BtrOpCode.None means "no lock". Only that value, SingleLock and MultiLock are
            // accepted.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.SingleLock && lockType != BtrOpCode.MultiLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Whether this is an update or an insert depends on the status left by the previous
            // call on this instance, not on a lookup made here. Read the record first (for example
            // with Get) so that Ok means it is already in the file; any other status, including a
            // read error, leads to an insert.
            if (_btrStatus == BtrStatus.Ok)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.Ok)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.SingleLock:
                            {
                                // The lock's bool result is ignored, but the lock call overwrites
                                // _btrStatus, so after an insert Save returns the lock's status
                                // rather than the insert's. A lock conflict throws
                                // RecordLockedException out of Save.
                                LockSingleRecord(ref commonObject, keyNumber);
                                break;
                            }

                        case BtrOpCode.MultiLock:
                            {
                                LockMultiRecord(ref commonObject, keyNumber);
                                break;
                            }
                    }
                }
            }

            return _btrStatus;
        }

        //Locking Functions

        /// <summary>
        /// Get the record to be locked before calling this function.
        /// </summary>
        /// <param name="commonObject">The common object to lock.</param>
        /// <param name="keyNumber">The key number to query against.</param>
        /// <returns>TRUE if it locked, else false.</returns>
        public bool LockMultiRecord(ref CaseLock commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // The file's buffer has already been copied back, so the caller holds what the lock
            // call returned even when this throws. A lock conflict raises RecordLockedException.
            // Any other failure returns false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Ok);
        }

        /// <summary>
        /// Get the record to be locked before calling this function.
        /// </summary>
        /// <param name="commonObject">The common object to lock.</param>
        /// <param name="keyNumber">The key number to query against.</param>
        /// <returns>TRUE if it locked, else false.</returns>
        public bool LockSingleRecord(ref CaseLock commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // Same rule as the multi lock: the buffer is copied back first, then a conflict throws
            // and other failures return false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Ok);
        }
        #endregion
    }
}
