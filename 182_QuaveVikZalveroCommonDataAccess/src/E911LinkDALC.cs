using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;


namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class E911LinkDALC : _BaseDALC
    {

        #region Constructors

        /// <summary>
        /// Opens nothing; OpenFile must be called before any record method.
        /// </summary>
        public E911LinkDALC()
        {

        }

        public E911LinkDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Throws FileNotFoundException when the file is missing and IOException carrying the
            // status for any other failure. A constructed instance therefore has its file open.
            if ((_btrStatus != BtrStatus.OK))
            {
                if (_btrStatus == BtrStatus.FileNotFound)
                {
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                }
                else
                {
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
                }
            }
        }   

        #endregion

        #region Methods

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is kept in _btrStatus, which Save later reads to choose between update
            // and insert.
            _btrStatus = OpenFile(datFileName,
                                  accessMode,
                                  cacheTimeout,
                                  enableTimestamp,
                                  userId,
                                  systemId,
                                  49,
                                  57,
                                  61,
                                  -1,
                                  68,
                                  76,
                                  80,
                                  -1);

            return _btrStatus;
        }

        #region Exists, Get, GeValueOperation

        /// <summary>
        /// Determine if the specified object exists in the table.
        /// </summary>
        /// <param name="commonObject"> The specified object to locate by using the specified key.</param>
        /// <param name="keyNumber">The number of the key to use when locating the record in the table.</param>
        /// <returns>True if object was located by key, false otherwise.</returns>
        public bool Exists(ref E911Link commonObject, short keyNumber = 0)
        {
            // Same as Get. On success commonObject is replaced by the stored record, and on
            // failure it is cleared, so a plain existence check still overwrites the caller's
            // values.
            return (Get(ref commonObject, keyNumber));
        }

        /// <summary>
        /// Locate the object in the table by using the specified key.
        /// </summary>
        /// <param name="commonObject"> The specified object to locate by using the specified key.</param>
        /// <param name="keyNumber">The number of the key to use when locating the record in the table.</param>
        /// <returns>True if object was located by key, false otherwise.</returns>
        public bool Get(ref E911Link commonObject, short keyNumber = 0)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.OK);
        }

        /// <summary>
        /// Locate the object in the table by using the specified key.
        /// </summary>
        /// <param name="commonObject"> The specified object to locate by using the specified key.</param>
        /// <param name="keyNumber">The number of the key to use when locating the record in the table.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GetEqual(ref E911Link commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Locate the first record in the order defined by the specified key.
        /// </summary>
        /// <param name="commonObject"> The object that will contain the first record in the specified order.</param>
        /// <param name="keyNumber">The number of the key to use when locating the record in the table.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GetFirst(ref E911Link commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Locate the object in the table that is greater than the location of the specified object by using the specified key.
        /// </summary>
        /// <param name="commonObject"> The object that will contain the object in the location after the specified object.</param>
        /// <param name="keyNumber">The number of the key to use when locating the record in the table.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GetGreater(ref E911Link commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Locate the object in the table that is greater than or equal to the location of the specified object by using the specified key.
        /// </summary>
        /// <param name="commonObject"> The object that will contain the object at the location after or equal to the specified object.</param>
        /// <param name="keyNumber">The number of the key to use when locating the record in the table.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GetGreaterOrEqual(ref E911Link commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Locate the last record in the table by using the specified key.
        /// </summary>
        /// <param name="commonObject"> The object that will contain the last record in the specified order.</param>
        /// <param name="keyNumber">The number of the key to use when locating the record in the table.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GetLast(ref E911Link commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Locate the object in the table that is less than the location of the specified object by using the specified key.
        /// </summary>
        /// <param name="commonObject"> The object that will contain the object in the location before the specified object.</param>
        /// <param name="keyNumber">The number of the key to use when locating the record in the table.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GetLess(ref E911Link commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Locate the object in the table that is less than or equal to the location of the specified object by using the specified key.
        /// </summary>
        /// <param name="commonObject"> The object that will contain the object at the location before or equal to the specified object.</param>
        /// <param name="keyNumber">The number of the key to use when locating the record in the table.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GetLessOrEqual(ref E911Link commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the records matching commonObject on the given key, walking forward from the
        /// first record at or above its key value. A keyNumber of -1 ignores commonObject, which
        /// may then be null, and returns every record in file order. A keyNumber below -1 throws at
        /// once.
        /// </summary>
        public List<E911Link> GetList(E911Link commonObject, short keyNumber)
        {
            if (keyNumber < -1) { throw new ArgumentOutOfRangeException("keyNumber"); }
            List<E911Link> results = new List<E911Link>();
            // Cleared by the first record that fails the match, and the walk then stops. Only the
            // contiguous run of matches in key order, starting at the positioned record, is
            // returned. For example, with key 1 and records whose GUIDs read A, A, B from the
            // start position, the two A records come back and the walk ends after reading B.
            bool collect = true;

            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null) { throw new ArgumentNullException("commonObject"); }
                // The search object's buffer supplies the key value that GetGreaterOrEqual
                // positions on.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // A failed first read, as with an empty file or no record at or above the key, returns
            // an empty list.
            while (_btrStatus == BtrStatus.OK)
            {
                using (E911Link tempRecord = new E911Link())
                {
                    tempRecord.tRecBuffer = _datFile.Record.ValueRaw;

                    // A keyNumber above 3 throws here, but only once a record has been read. If
                    // positioning finds nothing, the caller gets an empty list instead.
                    switch (keyNumber)
                    {
                        case -1:
                            results.Add(GetRecordData());
                            break;
                        case 0:
                            // Key 0 matches on E911CallGUID, and also on CallNum unless the search
                            // CallNum is blank. All comparisons ignore case and leading or
                            // trailing spaces. A record with the right GUID but another CallNum
                            // ends the walk.
                            if (tempRecord.E911CallGUID.Trim().ToUpper() == commonObject.E911CallGUID.Trim().ToUpper())
                            {
                                if (tempRecord.CallNum.Trim().ToUpper() != commonObject.CallNum.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.CallNum.Trim()))
                                {
                                    collect = false;
                                    // This break leaves the switch, not the loop; the loop stops
                                    // after the next read.
                                    break;
                                }
                                results.Add(GetRecordData());
                            }
                            else
                            {
                                collect = false;
                            }
                            break;
                        case 1:
                            // Key 1 matches on E911CallGUID alone.
                            if (tempRecord.E911CallGUID.Trim().ToUpper() == commonObject.E911CallGUID.Trim().ToUpper())
                            {
                                results.Add(GetRecordData());
                            }
                            else
                            {
                                collect = false;
                            }
                            break;
                        case 2:
                            // Key 2 matches on CallNum alone.
                            if (tempRecord.CallNum.Trim().ToUpper() == commonObject.CallNum.Trim().ToUpper())
                            {
                                results.Add(GetRecordData());
                            }
                            else
                            {
                                collect = false;
                            }
                            break;
                        case 3:
                            // Key 3 matches on CreatedDate. CreatedTime and CreatedID must also
                            // match when they are non-blank in the search object. A search with
                            // only the date filled lists every record with that CreatedDate in key
                            // order.
                            if (tempRecord.CreatedDate.Trim().ToUpper() == commonObject.CreatedDate.Trim().ToUpper())
                            {
                                if (tempRecord.CreatedTime.Trim().ToUpper() != commonObject.CreatedTime.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.CreatedTime.Trim()))
                                {
                                    collect = false;
                                    break;
                                }
                                if (tempRecord.CreatedID.Trim().ToUpper() != commonObject.CreatedID.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.CreatedID.Trim()))
                                {
                                    collect = false;
                                    break;
                                }
                                results.Add(GetRecordData());
                            }
                            else
                            {
                                collect = false;
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }


                // File-order walks advance without a key, and keyed walks advance on the same key
                // they were positioned with.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }

                // The loop also ends when a read fails, such as at end of file. This break covers
                // the case where a non-match was seen but the next read still succeeded.
                if (_btrStatus == BtrStatus.OK && collect == false)
                {
                    break;
                }
            }

            return results;
        }

        /// <summary>
        /// Locate the object in the table that is greater than the location of the specified object by using the specified key.
        /// </summary>
        /// <param name="commonObject"> The object that will contain the object in the location after the specified object.</param>
        /// <param name="keyNumber">The number of the key to use when locating the record in the table.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GetNext(ref E911Link commonObject, short keyNumber = 0)
        {
            // Moves on from the current position on the given key. The object's buffer is still
            // loaded into the record buffer first.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Locate the object in the table that is less than the location of the specified object by using the specified key.
        /// </summary>
        /// <param name="commonObject"> The object that will contain the object in the location before the specified object.</param>
        /// <param name="keyNumber">The number of the key to use when locating the record in the table.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GetPrevious(ref E911Link commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Locate the object that was set as the bookmark.  If no object was stored in the bookmark then non-zero status code is returned.
        /// </summary>
        /// <param name="commonObject"> The object that will contain the object in the bookmark position.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus GoToBookMark(ref E911Link commonObject)
        {
            // Without a bookmark, the object is left untouched and NoCurrentRecord is returned.
            if (_datFile.BookmarkIsSet)
            {
                // Reads the bookmarked position directly, using the stored BookmarkKey.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.OK)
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
                _btrStatus = BtrStatus.NoCurrentRecord;
                return _btrStatus;
            }
        }

        /// <summary>
        /// Locate the first record in the table.
        /// </summary>
        /// <param name="commonObject"> The object that will contain the first record.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus StepFirst(ref E911Link commonObject)
        {
            // Steps move in file order, so no key number applies.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Locate the last record in the table.
        /// </summary>
        /// <param name="commonObject"> The object that will contain the last record.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus StepLast(ref E911Link commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Locate the record after the one stored in the object.
        /// </summary>
        /// <param name="commonObject"> The object that will contain the next record.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus StepNext(ref E911Link commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Locate the record before the one stored in the object.
        /// </summary>
        /// <param name="commonObject"> The object that will contain the prior record.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus StepPrevious(ref E911Link commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }


        /// <summary>
        /// Return the current record as a populated object.
        /// </summary>
        /// <returns>An populated object.</returns>
        private E911Link GetRecordData()
        {
            E911Link newResult = new E911Link();
            newResult.tRecBuffer = _datFile.Record.ValueRaw;
            return newResult;
        }

        /// <summary>
        /// Execute a Btrieve get operation.
        /// </summary>
        /// <param name="operation"> The data access operation to perform: Get Equal, Get First, Step First, etc.</param>
        /// <param name="commonObject">The object that will contain the object at the after the specified type of location.</param>
        /// <param name="keyNumber">The number of the key to use when locating the record in the table.</param>
        /// <returns>The status of the operation.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref E911Link commonObject, short keyNumber = 0)
        {
            // The object's buffer is loaded first, so keyed operations take their key value from
            // it.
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

            // On any status other than OK the object is cleared rather than left holding its
            // search values.
            if (_btrStatus == BtrStatus.OK)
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

        #region Delete, Insert, Update

        /// <summary>
        /// Delete the specified object in the table using the specified key.
        /// </summary>
        /// <param name="commonObject"> The object to delete in the table by using the specified key.</param>
        /// <param name="keyNumber">The number of the key to use when locating the record in the table.</param>
        /// <returns>True if the operation succeeded, false otherwise.</returns>
        public bool Delete(E911Link commonObject, short keyNumber = 0)
        {
            // Exists positions on the record to remove, and DeleteLast acts on that position, so
            // the order of the two calls matters. Exists also overwrites or clears commonObject,
            // so the caller's object changes even when nothing is deleted.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                return (_btrStatus == BtrStatus.OK);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Add a new object to the table.
        /// </summary>
        /// <param name="commonObject"> A new object to be added to the table.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus Insert(ref E911Link commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.OK)
            {
                // On success the object takes the buffer back as stored; on failure it keeps the
                // caller's values.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Inserts or updates the specified object using the specified key.
        /// </summary>
        /// <param name="commonObject"> The object to insert or update in the table.</param>
        /// <param name="keyNumber">The number of the key to use when locating the record in the table.</param>
        /// <returns>True if operation succeeded, false otherwise.</returns>
        public bool InsertOrUpdate(E911Link commonObject, short keyNumber = 0)
        {
            // Exists overwrites commonObject with the found record, or clears it when none is
            // found. The caller's values are therefore copied into temp first, and temp is what
            // gets written.
            E911Link temp = new E911Link();
            temp.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // Update writes over the record Exists just positioned on, so nothing may run on
                // this file between the two calls. On return commonObject holds the stored record
                // that was found, or is cleared.
                return (Update(ref temp) == BtrStatus.OK);
            }
            else
            {
                return (Insert(ref temp) == BtrStatus.OK);
            }
        }

        /// <summary>
        /// Save the specified object and lock it using multiple locks.
        /// </summary>
        /// <param name="commonObject"> The object to insert or update in the table.</param>
        /// <param name="keyNumber">The number of the key to use when locating the record in the table.</param>
        /// <returns>The status of the operation: OK if save and lock successful, otherwise returns the status of the Save function.</returns>
        public BtrStatus SaveAndLockMulti(E911Link commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMultiNoWait);
        }

        /// <summary>
        /// Save the specified object and lock it using single locks.
        /// </summary>
        /// <param name="commonObject"> The object to insert or update in the table.</param>
        /// <param name="keyNumber">The number of the key to use when locating the record in the table.</param>
        /// <returns>The status of the operation: OK if save and lock successful, otherwise returns the status of the Save function.</returns>
        public BtrStatus SaveAndLockSingle(E911Link commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingleNoWait);
        }

        /// <summary>
        /// Updates the current record with the specified object.
        /// </summary>
        /// <param name="commonObject"> The object to update in the table.</param>
        /// <returns>The status of the operation.</returns>
        public BtrStatus Update(ref E911Link commonObject)
        {
            // UpdateRecord rewrites the current record, so a get that positions on the target must
            // come before this call.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();

            // On success the object takes the buffer back as stored; on failure it keeps the
            // caller's values.
            if (_btrStatus == BtrStatus.OK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
 
        /// <summary>
        /// Updates if the last operation succeeded, otherwise inserts into the table using the specified object and key.
        /// </summary>
        /// <param name="commonObject"> The object to insert or update in the table.</param>
        /// <param name="keyNumber">The number of the key to use when locating the record in the table.</param>
        /// <param name="lockType">The type of lock to use based on BtrOpCode: LockSingleNoWait, LockMultiNoWait or default of BtrOpCode.NORMAL to not lock at all.</param>
        /// <returns>The status of the operation.</returns>
        private BtrStatus Save(E911Link commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NORMAL)
        {
            // The lock type is checked before anything is written.
            if ((lockType != BtrOpCode.NORMAL) && (lockType != BtrOpCode.LockSingleNoWait) && (lockType != BtrOpCode.LockMultiNoWait))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Save chooses by the status left by the previous operation on this instance rather
            // than by searching. OK means update the current record, and anything else means
            // insert. A caller must therefore run the locating get immediately before Save.
            if (_btrStatus == BtrStatus.OK)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.OK)
                {
                    // A lock is taken only after a successful insert; an update is saved without
                    // locking. The lock call overwrites _btrStatus, so after an insert with a lock
                    // type the returned status is the lock's. A held record raises
                    // RecordLockedException from the lock method.
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingleNoWait:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.LockMultiNoWait:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }
       
        #endregion

        #region Lock Record Methods

        /// <summary>
        /// Locks the record of the specified object using a multiple record lock.
        /// </summary>
        /// <returns> True if record was locked, false otherwise.</returns>
        public bool LockMultiRecord(ref E911Link commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record or file in use raises RecordLockedException, and other failures return
            // false.
            if (RecordWasLocked) { throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0); }

            return (_btrStatus == BtrStatus.OK);
        }

        /// <summary>
        /// Locks the record of the specified object using a single record lock.
        /// </summary>
        /// <returns> True if record was locked, false otherwise.</returns>
        public bool LockSingleRecord(ref E911Link commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record or file in use raises RecordLockedException, and other failures return
            // false.
            if (RecordWasLocked) { throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0); }

            return (_btrStatus == BtrStatus.OK);
        }
        #endregion
        #endregion
    }
}
