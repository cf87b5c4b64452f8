namespace QuaveVik.Zalvero.Common.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using QuaveVik.Zalvero.Common;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;
    using QuaveVik.Zalvero.Database;

    /// <summary>
    /// CrOwner DALC class.
    /// </summary>
    public class CrOwnerDALC : _BaseDALC
    {
        private enum KeyRequirement : short { KeylessKey = -1, PrimeKey, Key1, Key2, Key3 }
        #region Constructors and Destructors

        /// <summary>
        /// Constructor
        /// </summary>
        public CrOwnerDALC()
        {

        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="datFileName"> The DAT file name. </param>
        /// <param name="userId"> The user id. </param>
        /// <param name="enableTimestamp"> A value indicating whether the timestamp is enabled. </param>
        /// <param name="accessMode"> Access mode for the Btrieve file. </param>
        /// <param name="cacheTimeout"> The timeout for the record caching, -1 if no cache timeout. </param>
        /// <param name="systemId"> The system id. </param>
        public CrOwnerDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // Any status other than NoError throws, so a constructed instance always holds an open
            // file. A missing file gets FileNotFoundException with the file name, and every other
            // status gets IOException with that status.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Opens the Btrieve file.
        /// </summary>
        /// <param name="datFileName"> The DAT file name. </param>
        /// <param name="accessMode"> The access mode. </param>
        /// <param name="cacheTimeout"> The cache timeout, -1 means no timeout. </param>
        /// <param name="enableTimestamp"> Whether timestamping of records is enabled
        /// through use of the updated by and modified on columns. </param>
        /// <param name="userId"> The user Id. </param>
        /// <param name="systemId"> The system Id. </param>
        /// <returns> The Btrieve status. </returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 134, 142, 146, -1, 153, 161, 165, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Checks for the existance of the record.
        /// </summary>
        /// <param name="commonObject"> The CrOwner object. </param>
        /// <param name="keyNumber"> The key number. </param>
        /// <returns> A value indicating whether the record was found. </returns>
        public bool Exists(ref CrOwner commonObject, short keyNumber = 0)
        {
            // This does the same as Get, so it also loads the found record into commonObject, or
            // clears it, and moves the file position.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Find a CrOwner row by key.
        /// </summary>
        /// <param name="commonObject"> The CrOwner object. </param>
        /// <param name="keyNumber"> The key number. </param>
        /// <returns> A value indicating whether the record was found. </returns>
        public bool Get(ref CrOwner commonObject, short keyNumber = 0)
        {
            // Any status other than NoError, including errors other than a missing key, counts as
            // not found.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }

        /// <summary>
        /// Gets the CrOwner matching the key.
        /// </summary>
        /// <param name="commonObject"> A common object as defined by the Common project. </param>
        /// <param name="keyNumber"> The key number. </param>
        /// <returns> The BtrStatus. </returns>
        public BtrStatus GetEqual(ref CrOwner commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first CrOwner by key.
        /// </summary>
        /// <param name="commonObject"> A common object as defined by the Common project. </param>
        /// <param name="keyNumber"> The key number. </param>
        /// <returns> The BtrStatus. </returns>
        public BtrStatus GetFirst(ref CrOwner commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first CrOwner after the specified record.
        /// </summary>
        /// <param name="commonObject"> A common object as defined by the Common project. </param>
        /// <param name="keyNumber"> The key number. </param>
        /// <returns> The BtrStatus. </returns>
        public BtrStatus GetGreater(ref CrOwner commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first CrOwner after the record or the first CrOwner if an empty CrOwner object is passed.
        /// </summary>
        /// <param name="commonObject"> A common object as defined by the Common project. </param>
        /// <param name="keyNumber"> The key number. </param>
        /// <returns> The BtrStatus. </returns>
        public BtrStatus GetGreaterOrEqual(ref CrOwner commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last CrOwner by key.
        /// </summary>
        /// <param name="commonObject"> A common object as defined by the Common project. </param>
        /// <param name="keyNumber"> The key number. </param>
        /// <returns> The BtrStatus. </returns>
        public BtrStatus GetLast(ref CrOwner commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first CrOwner before the record.
        /// </summary>
        /// <param name="commonObject"> A common object as defined by the Common project. </param>
        /// <param name="keyNumber"> The key number. </param>
        /// <returns> The BtrStatus. </returns>
        public BtrStatus GetLess(ref CrOwner commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first CrOwner before the CrOwner or the last CrOwner if an empty CrOwner object is passed.
        /// </summary>
        /// <param name="commonObject"> A common object as defined by the Common project. </param>
        /// <param name="keyNumber"> The key number. </param>
        /// <returns> The BtrStatus. </returns>
        public BtrStatus GetLessOrEqual(ref CrOwner commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a list of object of type CrOwner.
        /// </summary>
        /// <param name="commonObject"> The common object. </param>
        /// <param name="keyNumber"> The key number. </param>
        /// <returns> A list of objects of type CrOwner. </returns>
        public List<CrOwner> GetList(CrOwner commonObject, short keyNumber)
        {
            // Key numbers below KeylessKey are rejected. KeylessKey walks the whole file on key 0
            // with no filter and never reads commonObject, so commonObject may be null only in
            // that case.
            if (keyNumber < (short)KeyRequirement.KeylessKey)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var selectedList = new List<CrOwner>();
            var conditionMet = true;

            if (keyNumber == (short)KeyRequirement.KeylessKey)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // Every keyed case compares against commonObject's fields, so a null probe is
                // rejected before the file is touched.
                if (commonObject == null)
                {
                        throw new ArgumentNullException("commonObject");
                }

                // The probe's key fields set the start of the scan, so they must hold the value
                // being searched for.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.NoError)
            {
                using (var commonObjectToConsider = new CrOwner())
                {
                    commonObjectToConsider.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        //keyless
                        case (short)KeyRequirement.KeylessKey:
                            selectedList.Add(GetRecordData());

                            break;

                        //key 0
                        case (short)KeyRequirement.PrimeKey:
                            // Comparisons trim and upper-case both sides, so padding and letter
                            // case never stop a match.
                            if (commonObjectToConsider.CrOwnerGUID.Trim().ToUpper() == commonObject.CrOwnerGUID.Trim().ToUpper())
                            {
                                selectedList.Add(GetRecordData());
                            }
                            else
                            {
                                conditionMet = false;
                            }

                            break;

                        //key 1
                        case (short)KeyRequirement.Key1:
                            if (commonObjectToConsider.OwnedPropertyGUID.Trim().ToUpper() == commonObject.OwnedPropertyGUID.Trim().ToUpper())
                            {
                                // Inside a matching OwnedPropertyGUID run, an empty
                                // OwnersOrderIndex in the probe accepts every order index. A
                                // non-empty one accepts only that index and ends the scan at the
                                // first record with a different one. For example, with probe index
                                // "2" and stored order "1","2","3", a scan starting at "2" returns
                                // only "2".
                                if (commonObjectToConsider.OwnersOrderIndex.Trim().ToUpper() != commonObject.OwnersOrderIndex.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.OwnersOrderIndex.Trim()))
                                {
                                    conditionMet = false;
                                    // This break leaves the switch, not the loop; the loop ends at
                                    // the check after GetNext.
                                    break;
                                }
                                else
                                {
                                    selectedList.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                conditionMet = false;
                            }

                            break;

                        //key 2
                        case (short)KeyRequirement.Key2:
                            if (commonObjectToConsider.OwnerGUID.Trim().ToUpper() == commonObject.OwnerGUID.Trim().ToUpper())
                            {
                                selectedList.Add(GetRecordData());
                            }
                            else
                            {
                                conditionMet = false;
                            }

                            break;

                        //key 3
                        case (short)KeyRequirement.Key3:
                            if (commonObjectToConsider.CaseNum.Trim().ToUpper() == commonObject.CaseNum.Trim().ToUpper())
                            {
                                selectedList.Add(GetRecordData());
                            }
                            else
                            {
                                conditionMet = false;
                            }

                            break;

                        // Key numbers above Key3 reach this only after the first record has been
                        // read; an empty result from GetGreaterOrEqual returns an empty list
                        // instead of throwing.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // The keyless walk keeps using key 0 so that it follows the same order it started
                // in.
                if (keyNumber == (short)KeyRequirement.KeylessKey)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }

                // The scan ends either when GetNext fails, such as at the end of the file, or on
                // the first record that fails the match. Because GetGreaterOrEqual starts at the
                // probe key and records come back in key order, the first non-matching record
                // means no later record can match. A non-matching record is never added.
                if (_btrStatus == BtrStatus.NoError)
                {
                    if (conditionMet == false)
                    {
                        break;
                    }
                }
            }

            return selectedList;
        }


        /// <summary>
        /// Gets the first CrOwner after the specified record.
        /// </summary>
        /// <param name="commonObject"> A common object as defined by the Common project. </param>
        /// <param name="keyNumber"> The key number. </param>
        /// <returns> The BtrStatus. </returns>
        public BtrStatus GetNext(ref CrOwner commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first CrOwner before the specified record.
        /// </summary>
        /// <param name="commonObject"> A common object as defined by the Common project. </param>
        /// <param name="keyNumber"> The key number. </param>
        /// <returns> The BtrStatus. </returns>
        public BtrStatus GetPrevious(ref CrOwner commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Go to the bookmarked record.
        /// </summary>
        /// <param name="commonObject"> The object for CrOwner. </param>
        /// <returns> The Btrieve status. </returns>
        public BtrStatus GoToBookMark(ref CrOwner commonObject)
        {
            // Without a bookmark, commonObject is left untouched and InvalidPosition is both
            // stored and returned.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                {
                    // A successful jump replaces the caller's buffer with the bookmarked record,
                    // and a failed one clears it.
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                { 
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }

            // The status is stored as well as returned, so the next Save on this instance will
            // insert.
            _btrStatus = BtrStatus.InvalidPosition;
            return _btrStatus;
        }

        /// <summary>
        /// Gets the first CrOwner.
        /// </summary>
        /// <param name="commonObject"> A common object as defined by the Common project. </param>
        /// <returns> The BtrStatus. </returns>
        public BtrStatus StepFirst(ref CrOwner commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Gets the last CrOwner.
        /// </summary>
        /// <param name="commonObject"> A common object as defined by the Common project. </param>
        /// <returns> The BtrStatus. </returns>
        public BtrStatus StepLast(ref CrOwner commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Gets the CrOwner after the current file position.
        /// </summary>
        /// <param name="commonObject"> A common object as defined by the Common project. </param>
        /// <returns> The BtrStatus. </returns>
        public BtrStatus StepNext(ref CrOwner commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Gets the CrOwner before the current file position.
        /// </summary>
        /// <param name="commonObject"> A common object as defined by the Common project. </param>
        /// <returns> The BtrStatus. </returns>
        public BtrStatus StepPrevious(ref CrOwner commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Gets the record data.
        /// </summary>
        /// <returns> The DatabaseRecord. </returns>
        private CrOwner GetRecordData()
        {
            var record = new CrOwner();
            record.tRecBuffer = _datFile.Record.ValueRaw;
            return record;
        }

        /// <summary>
        /// Executes the Btrieve get operation for a single record.
        /// </summary>
        /// <param name="operation"> The get operation. </param>
        /// <param name="commonObject"> A common object as defined by the Common project. </param>
        /// <param name="keyNumber"> The key number. </param>
        /// <returns> The BtrStatus. </returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CrOwner commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first so that key-based operations search on its key
            // fields. The step operations ignore it.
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

            // On any failure the caller's object is cleared, so probe values are not kept after a
            // miss or the end of the file. Callers that need them must copy them first.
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
        /// Deletes the record.
        /// </summary>
        /// <param name="commonObject"> The CrOwner object. </param>
        /// <param name="keyNumber"> The key number. </param>
        /// <returns> A value indicating whether the record was deleted. </returns>
        public bool Delete(CrOwner commonObject, short keyNumber = 0)
        {
            // Exists fills the caller's object with the stored record on a hit and clears it on a
            // miss, because the object itself is changed even though it is not passed by ref here.
            if (Exists(ref commonObject, keyNumber))
            {
                // DeleteLast must follow the lookup directly, since the lookup is what sets the
                // current record and status on this instance.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
                {
                    return true;
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// Insert a record in the table.
        /// </summary>
        /// <param name="commonObject"> The CrOwner object. </param>
        /// <returns> The Btrieve status of the operation. </returns>
        public BtrStatus Insert(ref CrOwner commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                // The buffer is copied back only on success, so the caller's object holds the
                // record as written. On failure it keeps the values it was sent with.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Inserts or updates the CrOwner row by primary key.
        /// </summary>
        /// <param name="commonObject"> The object to save. </param>
        /// <param name="keyNumber"> The key number. </param>
        /// <returns> A value indicating whether the save was successful. </returns>
        public bool InsertOrUpdate(CrOwner commonObject, short keyNumber = 0)
        {
            // The buffer is copied before Exists runs. Exists overwrites commonObject's buffer
            // with the stored record on a hit and clears it on a miss, so without this copy the
            // caller's new values would be lost before the write.
            var temp = new CrOwner
            {
                tRecBuffer = commonObject.tRecBuffer
            };
            if (Exists(ref commonObject, keyNumber))
            {
                // Update acts on the record Exists just read, so no other call on this instance
                // may come between the lookup and the write.
                return Update(ref temp) == BtrStatus.NoError;
            }
            else
            {
                return Insert(ref temp) == BtrStatus.NoError;
            }
        }


        /// <summary>
        /// Saves the CrOwner object and uses a multiple record lock.
        /// </summary>
        /// <param name="commonObject"> A common object as defined by the Common project </param>
        /// <param name="keyNumber"> The key number. </param>
        /// <returns> The BtrStatus. </returns>
        public BtrStatus SaveAndLockMulti(CrOwner commonObject, short keyNumber = 0)
        {
            // This goes through Save, so whether it inserts or updates depends on the status from
            // the previous call on this instance.
            return Save(commonObject, keyNumber, BtrOpCode.GetMultiple);
        }

        /// <summary>
        /// Saves the CrOwner object and uses a single record lock.
        /// </summary>
        /// <param name="commonObject"> A common object as defined by the Common project </param>
        /// <param name="keyNumber"> The key number. </param>
        /// <returns> The BtrStatus. </returns>
        public BtrStatus SaveAndLockSingle(CrOwner commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetSingle);
        }

        /// <summary>
        /// Update a record in the table.
        /// </summary>
        /// <param name="commonObject"> The CrOwner object. </param>
        /// <returns> The Btrieve status of the operation. </returns>
        public BtrStatus Update(ref CrOwner commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.NoError)
            {
                // The buffer is copied back only on success, so after a failed update the caller's
                // object still holds the values it tried to write.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Saves the CrOwner object.
        /// </summary>
        /// <param name="commonObject"> A common object as defined by the Common project. </param>
        /// <param name="keyNumber"> The key number. </param>
        /// <param name="lockType"> Type of the lock. </param>
        /// <returns> The BtrStatus. </returns>
        private BtrStatus Save(CrOwner commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None, GetSingle and GetMultiple are accepted. None saves without any lock.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.GetSingle && lockType != BtrOpCode.GetMultiple)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The choice between update and insert follows the status left by the previous call on
            // this instance, not anything in commonObject. After a successful read (for example
            // GetEqual finding the key), the positioned record is updated. After a miss, or any
            // other non-zero status, a new record is inserted.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                // A lock is only attempted after an insert. The update branch returns without
                // locking, and the bool results of the lock methods are not used here. If a lock
                // throws RecordLockedException, the insert has already been written.
                if (_btrStatus == BtrStatus.NoError)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.GetSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.GetMultiple:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Locks the multi record
        /// </summary>
        /// <param name="commonObject"> The CrOwner object. </param>
        /// <param name="keyNumber"> The key number. </param>
        /// <returns> A value indicating whether the record was locked. </returns>
        public bool LockMultiRecord(ref CrOwner commonObject, short keyNumber)
        {
            // The caller's buffer supplies the key used to find the record to lock.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so after a failed lock the caller's
            // object holds whatever the file layer left in its record buffer.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record held elsewhere raises RecordLockedException instead of returning false;
            // false is returned only for other non-zero statuses.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.NoError;
        }

        /// <summary>
        /// Locks the single record
        /// </summary>
        /// <param name="commonObject"> The CrOwner object. </param>
        /// <param name="keyNumber"> The key number. </param>
        /// <returns> A value indicating whether the record was locked. </returns>
        public bool LockSingleRecord(ref CrOwner commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The record to lock is found from the caller's buffer, the same way as the
            // multi-record lock.
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // As with the multi-record lock, the buffer is copied back whatever the status.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.NoError;
        }
        #endregion
    }
}
