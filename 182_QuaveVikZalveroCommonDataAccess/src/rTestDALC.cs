using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// rTestDALC Database Access Layer Component
    /// </summary>
    public class rTestDALC : _BaseDALC
    {
        #region Construction/Destruction

        /// <summary>
        ///     rTestDALC constructor
        /// </summary>
        public rTestDALC()
        {
        }

        #endregion

        /// <summary>
        ///     rTestDALC database operator constructor.
        /// </summary>
        /// <param name="datFileName">The name of the file to open.  Do not specify an extension.</param>
        /// <param name="userId">Who is opening the body.</param>
        /// <param name="enableTimestamp">OPTIONAL: Default as True.  If True, this will turn on the timestamping in Btrieve.  This allows the SQL Viewer to order the updates in logical order.  This should only be set as false by the
        ///     web services in CAD.  This function could have been implemented as a new constructor, but this allows us
        ///     to not mess with several other existing constructor calls in several other classes.</param>
        /// <param name="accessMode">OPTIONAL: Default as Normal.  How this file should be opened and accessed.</param>
        /// <param name="cacheTimeout">OPTIONAL: Default as -1.  How long this file should stay cached in memory to prevent memory leaks.</param>
        /// <exception cref="FileNotFoundException"></exception>
        /// <exception cref="IOException"></exception>
        public rTestDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // OpenFile stores its status in _btrStatus, which is why the switch below reads the
            // field rather than the return value.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // make sure the open operation went as expected. 
            switch (_btrStatus)
            {
                case BtrStatus.OperationSuccessful:
                    // we are good.  Just have to break out.
                    break;
                // A missing file is raised as FileNotFoundException; every other non-success
                // status becomes an IOException carrying the status name.
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #region File Opening Functions

        /// <summary>
        ///     Opens the physical file.
        /// </summary>
        /// <param name="datFileName">The name of the file to open.  Do not specify an extension.</param>
        /// <param name="accessMode">OPTIONAL: Default as Normal.  How this file should be opened and accessed.</param>
        /// <param name="cacheTimeout">OPTIONAL: Default as -1.  How long this file should stay cached in memory to prevent memory leaks.</param>
        /// <param name="enableTimestamp">OPTIONAL: Default as True.  If True, this will turn on the timestamping in Btrieve.  This allows the SQL Viewer to order the updates in logical order.  This should only be set as false by the
        ///     web services in CAD.  This function could have been implemented as a new constructor, but this parameter will
        ///     be defaulted as true.  This allows us to not mess with several other existing constructor calls in several 
        ///     other classes.</param>
        /// <param name="userId">Who is opening the body.</param>
        /// <param name="systemId">Who is opening the body.</param>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is kept in _btrStatus as well as returned, so callers and the constructor
            // can both test it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1,
                                  1268, 1276, -1, -1);
            return _btrStatus;
        }

        #endregion

        #region Get Operations

        /// <summary>
        /// This is Get under another name: it also loads commonObject with the stored record on
        /// success and clears it on failure.
        /// </summary>
        public bool Exists(ref rTest commonObject, short keyNumber = 0)
        {
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Gets the record in the file that matches the keys of the provided object.
        /// </summary>
        /// <param name="commonObject">OPTIONAL: As rTest.  The object to load with values.</param>
        /// <param name="keyNumber">OPTIONAL: Default as 0(permitnum).  The key path to use.</param>
        /// <returns>True if a matching record was found.</returns>
        public bool Get(ref rTest commonObject, short keyNumber = 0)
        {
            // Every status other than success, not only "not found", comes back as false.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.OperationSuccessful;
        }

        /// <summary>
        ///     Gets the first record in the file that matches the provided permitnum.
        /// </summary>
        /// <param name="commonObject">REQUIRED: As rTest.  The object containing a permitnum to search for.</param>
        /// <param name="keyNumber">OPTIONAL: Default as 0(permitnum).  The key path to use.</param>
        /// <returns>Status of the Btrieve(R) operation.</returns>
        public BtrStatus GetEqual(ref rTest commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Gets the first record in the file.
        /// </summary>
        /// <param name="commonObject">REQUIRED: As rTest.  The object to load with values.</param>
        /// <param name="keyNumber">OPTIONAL: Default as 0(permitnum).  The key path to use.</param>
        /// <returns>Status of the Btrieve(R) operation.</returns>
        public BtrStatus GetFirst(ref rTest commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Gets the only next record in the file that matches the keys(permitnum) of the provided object.  Use
        ///     together with GetFirst.
        /// </summary>
        /// <param name="commonObject">OPTIONAL: As rTest.  The object containing the RecBuffer values.</param>
        /// <param name="keyNumber">OPTIONAL: Default as 0(permitnum).  The key path to use.</param>
        /// <returns>Status of the Btrieve(R) operation.</returns>
        public BtrStatus GetGreater(ref rTest commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Gets the only next record in the file that matches the keys(permitnum) of the provided object.  Use
        ///     together with GetFirst.
        /// </summary>
        /// <param name="commonObject">REQUIRED: As rTest.  The object to load and to use the values from.</param>
        /// <param name="keyNumber">OPTIONAL: Default as 0(permitnum).  The key path to use.</param>
        /// <returns>Status of the Btrieve(R) operation.</returns>
        public BtrStatus GetGreaterOrEqual(ref rTest commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterorEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Gets the last record in the file.
        /// </summary>
        /// <param name="commonObject">OPTIONAL: As rTest.  The object to load with values.</param>
        /// <param name="keyNumber">OPTIONAL: Default as 0(permitnum).  The key path to use.</param>
        /// <returns>Status of the Btrieve(R) operation.</returns>
        public BtrStatus GetLast(ref rTest commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Gets the only next record in the file that matches the keys(permitnum) of the provided object.  Use
        ///     together with GetLast.
        /// </summary>
        /// <param name="commonObject">OPTIONAL: As rTest.  The object containing the RecBuffer values.</param>
        /// <param name="keyNumber">OPTIONAL: Default as 0(permitnum).  The key path to use.</param>
        /// <returns>Status of the Btrieve(R) operation.</returns>
        public BtrStatus GetLess(ref rTest commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Gets the only next record in the file that matches the keys(permitnum) of the provided object.  Use
        ///     together with GetLast.
        /// </summary>
        /// <param name="commonObject">REQUIRED: As rTest.  The object to load and to use the values from.</param>
        /// <param name="keyNumber">OPTIONAL: Default as 0(permitnum).  The key path to use.</param>
        /// <returns>Status of the Btrieve(R) operation.</returns>
        public BtrStatus GetLessOrEqual(ref rTest commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessorEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Get the list of records that match the passed in filters.
        /// </summary>
        /// <param name="commonObject">REQUIRED: As rTest.  The object to load and to use the values from.</param>
        /// <param name="keyNumber">the key that we should use to filter</param>
        public List<rTest> GetList(rTest commonObject, short keyNumber)
        {
            // -1 is the only negative value allowed; it means "every record".
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<rTest> results = new List<rTest>();
            bool include = true;

            // -1 walks the whole file from its first record with no key, and commonObject is not
            // needed. Keys 0 and 1 seek to the first record at or after the values in commonObject
            // and collect matches from there.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                // The null check sits on this branch only because the -1 path never reads
                // commonObject.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // load the subset and seek to the starting point
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop stops on the first non-success status (end of file included) or once
            // include is cleared. Because records arrive in key order, all matches are contiguous,
            // so the first mismatch ends the scan.
            while (_btrStatus == BtrStatus.OperationSuccessful && include)
            {
                using (rTest testRecord = new rTest())
                {
                    // testRecord only holds the current buffer for the comparison below; the
                    // objects added to the list come from GetRecordData.
                    testRecord.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1: // get all - just add it and break
                            results.Add(GetRecordData());
                            break;
                        case 0: // by permitnum
                            // Matching ignores surrounding blanks and letter case, so " ab1 " and
                            // "AB1" count as the same permitnum.
                            if (testRecord.permitnum.Trim().ToUpper() == commonObject.permitnum.Trim().ToUpper())
                            {
                                results.Add(GetRecordData());
                            }
                            else
                            {
                                include = false;
                            }
                            break;
                        case 1:
                            // Key 1 orders by date and then time. If the search time is blank,
                            // every record on that date is returned; if it is set, only records
                            // with that exact date and time are returned, and the first record
                            // with a different time ends the scan.
                            if (testRecord.modifieddate.Trim().ToUpper() == commonObject.modifieddate.Trim().ToUpper())
                            {
                                if (testRecord.modifiedtime.Trim().ToUpper() == commonObject.modifiedtime.Trim().ToUpper() || string.IsNullOrEmpty(commonObject.modifiedtime.Trim()))
                                {
                                    results.Add(GetRecordData());
                                }
                                else
                                {
                                    include = false;
                                }
                            }
                            else
                            {
                                include = false;
                            }
                            break;
                        // The seek runs before this check, so a key above 1 raises this exception
                        // only once a record is found. If nothing is found at or after the search
                        // values, an empty list is returned instead.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // The next read uses the same ordering as the first read, a keyless read for -1
                // and the search key otherwise, so the walk keeps to one order. The read still
                // runs after include is cleared, so afterwards _btrStatus and the file position
                // reflect one record past the last match.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return results;
        }

        /// <summary>
        ///     Gets the next record in the file.
        /// </summary>
        /// <param name="commonObject">REQUIRED: As rTest.  The object with the starting point.</param>
        /// <param name="keyNumber">OPTIONAL: Default as 0(permitnum).  The key path to use.</param>
        /// <returns>Status of the Btrieve(R) operation.</returns>
        public BtrStatus GetNext(ref rTest commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Gets the previous record in the file.
        /// </summary>
        /// <param name="commonObject">REQUIRED: As rTest.  The object with the starting point.</param>
        /// <param name="keyNumber">OPTIONAL: Default as 0(permitnum).  The key path to use.</param>
        /// <returns>Status of the Btrieve(R) operation.</returns>
        public BtrStatus GetPrevious(ref rTest commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Go back to the bookmark position in the database.  Used when needing to go back to a saved spot in a series of read operations.
        /// </summary>
        /// <param name="commonObject">REQUIRED: As rTest.  The object to load with values.</param>
        /// <returns>Status of the Btrieve(R) operation.</returns>
        public BtrStatus GoToBookMark(ref rTest commonObject)
        {
            // Without a bookmark the file is not read and commonObject is left as it was; the
            // caller sees PositionIsInvalid.
            if (_datFile.BookmarkIsSet)
            {
                // The bookmark is read back on the key that was in use when it was set, so later
                // next and previous reads follow that key's order.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.OperationSuccessful)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed jump clears the object, the same as the other reads.
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }
            _btrStatus = BtrStatus.PositionIsInvalid;
            return _btrStatus;
        }

        /// <summary>
        ///     Gets the first record in the file, without lock.  Returned number of records depend on the load status.  After all
        ///     records are loaded, the read operation will end.
        /// </summary>
        /// <param name="commonObject">REQUIRED: As rTest.  The object to load with values.</param>
        /// <returns>Status of the Btrieve(R) operation.</returns>
        public BtrStatus StepFirst(ref rTest commonObject)
        {
            // Step calls take no key; 0 is passed only to fill the parameter and has no effect.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        /// <summary>
        ///     Gets the last record in the file, without lock.  Returned number of records depend on the load status.
        ///     After all records are loaded, the read operation will end.
        /// </summary>
        /// <param name="commonObject">REQUIRED: As rTest.  The object to load with values.</param>
        /// <returns>Status of the Btrieve(R) operation.</returns>
        public BtrStatus StepLast(ref rTest commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        /// <summary>
        ///     Gets the next record in the file, without lock.  Returned number of records depend on the load status.  After all
        ///     records are loaded, the read operation will end.
        /// </summary>
        /// <param name="commonObject">REQUIRED: As rTest.  The object to load with values.</param>
        /// <returns>Status of the Btrieve(R) operation.</returns>
        public BtrStatus StepNext(ref rTest commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        /// <summary>
        ///     Gets the previous record in the file, without lock.  Returned number of records depend on the load status.  After
        ///     all records are loaded, the read operation will end.
        /// </summary>
        /// <param name="commonObject">REQUIRED: As rTest.  The object to load with values.</param>
        /// <returns>Status of the Btrieve(R) operation.</returns>
        public BtrStatus StepPrevious(ref rTest commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        ///     Gets a new object with the information in the current RecBuffer.
        /// </summary>
        /// <returns>An rTest object containing the objects from Btrieve</returns>
        private rTest GetRecordData()
        {
            rTest recordData = new rTest();
            recordData.tRecBuffer = _datFile.Record.ValueRaw;
            return recordData;
        }

        /// <summary>
        ///     Executes the specified Btrieve operation.
        /// </summary>
        /// <param name="operation">REQUIRED: As BtrOpCode.  Operation to perform.</param>
        /// <param name="commonObject">REQUIRED: As rTest.  The object to load with values.</param>
        /// <param name="keyNumber">OPTIONAL: Default as 0 (keyListOrignal).  The key path to use.</param>
        /// <returns>Status of the Btrieve(R) operation.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref rTest commonObject, short keyNumber = 0)
        {
            // The object's buffer is loaded first because the key-based calls take their search
            // values from the record buffer. Step calls ignore both the buffer and keyNumber. An
            // opcode not listed below leaves _btrStatus as the previous call set it, and the
            // object is then loaded or cleared by that older status.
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

                case BtrOpCode.GetGreaterorEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;

                case BtrOpCode.GetLast:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;

                case BtrOpCode.GetLess:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;

                case BtrOpCode.GetLessorEqual:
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

            // attempt to load datasets, but failures are to be expected...
            if (_btrStatus == BtrStatus.OperationSuccessful)
            {
                // On failure the object is cleared rather than left holding the search values, so
                // after a failed GetNext or GetPrevious the caller no longer has the values it
                // searched from.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        #endregion

        #region Insert/Update/Delete/Save Functions

        /// <summary>
        ///     Deletes the DAL record with the specified commonObject.  If no record can be found, the delete operation will not
        ///     be attempted, and all the records will stay intact.  If a record is found, the delete operation will first prepare
        ///     the record to be deleted by moving the record to the last record on the file.
        /// </summary>
        /// <param name="commonObject">REQUIRED: As rTest.  The commonObject with the selection criteria.</param>
        /// <param name="keyNumber">OPTIONAL: Default as 0(permitnum).  The key path to use.</param>
        /// <returns>A boolean value corresponding to the success of the operation.</returns>
        public bool Delete(rTest commonObject, short keyNumber = 0)
        {
            // DeleteLast is reached only once Exists has located a matching record. When nothing
            // matches, no delete is issued and the result is false.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.OperationSuccessful)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        ///     Inserts the specified commonObject into the DAL.  The DAL will try to load the record into the database file.  If
        ///     there is an error, it will update the lastError value.  If the insert is unable to complete for some unknown
        ///     reason, an exception is thrown.
        /// </summary>
        /// <param name="commonObject">REQUIRED: As rTest.  The commonObject to insert into the DAL.</param>
        /// <returns>Status of the Btrieve(R) operation.</returns>
        public BtrStatus Insert(ref rTest commonObject)
        {
            // On failure commonObject keeps its values; the buffer is copied back only after a
            // successful insert.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.OperationSuccessful)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        ///     Updates an existing record with an associated RecBuffer that matches the current contents of the commonObject.
        /// </summary>
        /// <param name="commonObject">REQUIRED: As rTest.  The CommonObject to update the DAL with.</param>
        /// <param name="keyNumber">OPTIONAL: Default as 0(permitnum).  The key path to use.</param>
        /// <returns>A boolean value corresponding to the success of the operation.</returns>
        public bool InsertOrUpdate(rTest commonObject, short keyNumber = 0)
        {
            // we make a copy we don't accidentally muck up the commonObject's properties
            rTest objectToPass = new rTest();
            // The copy is taken before Exists runs, because Exists writes the stored record into
            // commonObject, or clears it when nothing matches. Without the copy the caller's new
            // values would be lost before the update or insert.
            objectToPass.tRecBuffer = commonObject.tRecBuffer;

            // Any failing status counts as "not there", not only a missing key, so a read that
            // fails for another reason leads to an insert. The update is issued straight after the
            // GetEqual inside Exists, so the record just located is the one replaced.
            if (Exists(ref commonObject, keyNumber))
            {
                // if it exists - we will just update it
                return Update(ref objectToPass) == BtrStatus.OperationSuccessful;
            }
            else
            {
                // otherwise - we just insert it
                return Insert(ref objectToPass) == BtrStatus.OperationSuccessful;
            }
        }

        /// <summary>
        ///     Will attempt to insert the record.  If the keyNumber specified denotes a unique key, it will get a lock on that
        ///     record.  If the keyNumber does not denote a unique key, it will insert it and get a lock on the file.
        /// </summary>
        /// <param name="commonObject">REQUIRED: As rTest.  The common object to insert.</param>
        /// <param name="keyNumber">OPTIONAL: default as 0(permitnum).  The keynumber to use to get a lock on if duplicates are not allowed.</param>
        /// <returns>Status of the Btrieve(R) operation.</returns>
        public BtrStatus SaveAndLockMulti(rTest commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMultiOnInsert);
        }

        /// <summary>
        ///     will attempt to insert the record.  If the record does not already exist, it will get a lock on that specific
        ///     record.
        /// </summary>
        /// <param name="commonObject">REQUIRED: As rTest.  The common object to insert.</param>
        /// <param name="keyNumber">OPTIONAL: default as 0(permitnum).  The keynumber to use to get a lock on if duplicates are not allowed.</param>
        /// <returns>Status of the Btrieve(R) operation.</returns>
        public BtrStatus SaveAndLockSingle(rTest commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingleOnInsert);
        }

        /// <summary>
        ///     Updates an existing record with an associated RecBuffer that matches the current contents of the commonObject.
        /// </summary>
        /// <param name="commonObject">REQUIRED: As rTest.  The commonObject to update the DAL with.</param>
        /// <returns>Status of the Btrieve(R) operation.</returns>
        public BtrStatus Update(ref rTest commonObject)
        {
            // As with Insert, the object is refreshed only when the update succeeds.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.OperationSuccessful)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        ///     Save the current information to the file.
        /// </summary>
        /// <param name="commonObject">REQUIRED: As rTest.  The common object to insert.</param>
        /// <param name="keyNumber">OPTIONAL: default as 0.  The keynumber to use to get a lock on if duplicates are not allowed.</param>
        /// <param name="lockType">OPTIONAL: Default as BtrOpCode.LockNone.  Turns on/off record/file locking.</param>
        /// <returns>Status of the Btrieve(R) operation.</returns>
        private BtrStatus Save(rTest commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.LockNone)
        {
            // LockNone is accepted here but both public callers always pass a lock type.
            if (!lockType.Equals(BtrOpCode.LockNone) && !lockType.Equals(BtrOpCode.LockSingleOnInsert) && !lockType.Equals(BtrOpCode.LockMultiOnInsert))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Update or insert is chosen from the status left by whatever Btrieve call ran last on
            // this instance, not from a lookup made here. Call this right after a read: a
            // successful read means the record just found is replaced, anything else inserts the
            // buffer as a new record.
            if (_btrStatus == BtrStatus.OperationSuccessful)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                // Locking is attempted only after a successful insert; the update path never
                // locks. The lock call's bool result is not used, so _btrStatus afterwards holds
                // the lock status, and a RecordLockedException from it leaves the record already
                // inserted.
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.OperationSuccessful)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingleOnInsert:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.LockMultiOnInsert:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        #region Locking Functions

        ///<summary>
        ///  Gets either a single or multiple row lock on the key specified.
        ///  keyNumber &lt; 0 get file lock
        ///  duplicates = 0  get single record lock on key
        ///  duplicates &gt; 0  get multi record lock on key
        ///</summary>
        public bool LockMultiRecord(ref rTest commonObject, short keyNumber)
        {
            // Unlike the reads, the buffer is copied back whatever the lock status, so the object
            // is never cleared here.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record or file held elsewhere is raised as an exception rather than returned as
            // false; any other failure returns false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.OperationSuccessful;
        }

        ///<summary>
        /// Locks a specific record
        ///</summary>
        public bool LockSingleRecord(ref rTest commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // Same rule as LockMultiRecord: a lock held elsewhere throws, other failures return
            // false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.OperationSuccessful;
        }

        #endregion Locking Functions

        #endregion
    }
}
