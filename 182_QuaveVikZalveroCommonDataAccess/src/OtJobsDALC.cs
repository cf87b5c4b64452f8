using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Provides data access for a serialized DAT file.  This DALC is generated.
    /// </summary>
    public class OtJobsDALC : _BaseDALC
    {
        /// <summary>
        /// Constructor for the data access layer.
        /// </summary>
        public OtJobsDALC()
            : base()
        {
        }
        /// <summary>
        /// Constructor for the data access layer.
        /// </summary>
        /// <param name="datFileName">The name of the DAT file to open.</param>
        /// <param name="accessMode">The access mode for the file.</param>
        /// <param name="cacheTimeout">The cache timeout to use.</param>
        public OtJobsDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
            : base()
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // The status left by OpenFile decides the outcome. A missing file raises
            // FileNotFoundException and any other failure raises IOException naming the status, so
            // a constructed instance always has its file open.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }
        /// <summary>
        /// Opens the files that are required for the DAT file.
        /// </summary>
        /// <param name="datFileName">The name of the DAT file to open.</param>
        /// <param name="accessMode">The access mode for the files.</param>
        /// <param name="cacheTimeout">The cache timeout to be used.</param>
        /// <returns>Returns the results of the file open.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The fixed numbers after systemId go unchanged to the base overload along with the
            // caller's settings. The result is also kept in _btrStatus, which Save later reads to
            // choose between update and insert.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 50, 58, 62, -1, 69, 77, 81, -1);
            return _btrStatus;
        }
        /// <summary>
        /// Checks to see if a matching record exists in the DAT file.
        /// </summary>
        /// <param name="commonObject">The common object with the data to check.</param>
        /// <param name="keyNumber">The key to use in the DAT file.</param>
        /// <returns>If a matching record exists, true is returned, else false is returned.</returns>
        public bool Exists(ref OtJobs commonObject, short keyNumber = 0)
        {
            // This is a full read. On a hit commonObject receives the stored record, and on a miss
            // it is cleared, so the caller's key fields do not survive a failed check.
            return Get(ref commonObject, keyNumber);
        }
        /// <summary>
        /// Returns the matching record from the DAT file.
        /// </summary>
        /// <param name="commonObject">The common object for the table.</param>
        /// <param name="keyNumber">The key to use to retrieve the data.</param>
        /// <returns>If a matching record is found, true is returned, else false is returned.</returns>
        public bool Get(ref OtJobs commonObject, short keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }
        /// <summary>
        /// Gets a record that matches the key exactly.
        /// </summary>
        /// <param name="commonObject">The common data for the table that contains data to compare.</param>
        /// <param name="keyNumber">The key used to get records when they match the DAT file.</param>
        /// <returns>Returns the results of the sever getequal operation.</returns>
        public BtrStatus GetEqual(ref OtJobs commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.emOpGetEqual, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Gets the first record in the DAT file.
        /// </summary>
        /// <param name="commonObject">The common object for the table.</param>
        /// <param name="keyNumber">The key to use to get data to delete.</param>
        /// <returns>Returns the results of the getfirst operation on the DAT file.</returns>
        public BtrStatus GetFirst(ref OtJobs commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.emOpGetFirst, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Gets a record that matches the greater key in the DAT file.
        /// </summary>
        /// <param name="commonObject">The common object to query.</param>
        /// <param name="keyNumber">The key to use to find the data.</param>
        /// <returns>Returns the results of the getgreater operation on the DAT file.</returns>
        public BtrStatus GetGreater(ref OtJobs commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.emOpGetGreater, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Gets a record that matches the key or a record that is greater in the DAT file.
        /// </summary>
        /// <param name="commonObject">The common object to query.</param>
        /// <param name="keyNumber">The key to use to find the data.</param>
        /// <returns>Returns the results of the getgreaterorequal operation on the DAT file.</returns>
        public BtrStatus GetGreaterOrEqual(ref OtJobs commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.emOpGetGreaterOrEqual, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Gets the last record in the DAT file.
        /// </summary>
        /// <param name="commonObject">the common object for the table.</param>
        /// <param name="keyNumber">The key to use to get data to delete.</param>
        /// <returns>Returns the results of the getlast operation on the DAT file.</returns>
        public BtrStatus GetLast(ref OtJobs commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.emOpGetLast, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Gets a record that matches the key less in the DAT file.
        /// </summary>
        /// <param name="commonObject">The common object to query.</param>
        /// <param name="keyNumber">The key to use to find the data.</param>
        /// <returns>Returns the results of the getless operation on the DAT file.</returns>
        public BtrStatus GetLess(ref OtJobs commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.emOpGetLess, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Gets a record that matches the key or less in the DAT file.
        /// </summary>
        /// <param name="commonObject">The common object to query.</param>
        /// <param name="keyNumber">The key to use to find the data.</param>
        /// <returns>Returns the results of the getlessorequal operation on the DAT file.</returns>
        public BtrStatus GetLessOrEqual(ref OtJobs commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.emOpGetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a list of matching records from the DAT file or all the records if the key is -1.
        /// </summary>
        /// <param name="commonObject">The common object used for comparison.</param>
        /// <param name="keyNumber">The key to use when searching the DAT file.</param>
        /// <returns>Returns the records that were found.</returns>
        public List<OtJobs> GetList(OtJobs commonObject, short keyNumber)
        {
            // Values below -1 are rejected before the file is touched.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            List<OtJobs> dataList = new List<OtJobs>();
            bool compare = true;
            // Key -1 lists every record in key 0 order and is the only case where commonObject may
            // be null. Any other key starts from the caller's buffer.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else if (commonObject == null)
            {
                throw new ArgumentNullException("commonObject");
            }
            else
            {
                // The caller's buffer supplies the starting key value. GetGreaterOrEqual lands on
                // the first record at or after it, and each record's key fields are then rechecked
                // in the loop.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Success && compare)
            {
                // dataObject is used only for the comparison. The record added to the list is
                // taken again from the file buffer by GetRecordData.
                using (OtJobs dataObject = new OtJobs())
                {
                    dataObject.tRecBuffer = _datFile.Record.ValueRaw;

                    // Each case keeps adding records while their key fields match the caller's,
                    // compared after Trim and ToUpper, so "ab12 " matches "AB12". The first
                    // mismatch ends the scan, which relies on GetNext returning records in key
                    // order so that all matches sit together.
                    switch (keyNumber)
                    {
                        case -1:
                            dataList.Add(GetRecordData());
                            break;

                        case 0:
                            if (dataObject.JobNum.Trim().ToUpper() == commonObject.JobNum.Trim().ToUpper())
                            {
                                dataList.Add(GetRecordData());
                            }
                            else
                            {
                                compare = false;
                            }
                            break;

                        case 1:
                            if (dataObject.JobStatus.Trim().ToUpper() == commonObject.JobStatus.Trim().ToUpper())
                            {
                                // For key 1, a blank JobType on the caller's object matches any
                                // JobType for that JobStatus. A non-blank JobType ends the scan at
                                // the first record whose JobType differs.
                                if (dataObject.JobType.Trim().ToUpper() != commonObject.JobType.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.JobType.Trim()))
                                {
                                    compare = false;
                                }
                                else
                                dataList.Add(GetRecordData());
                            }
                            else
                            {
                                compare = false;
                            }
                            break;

                        case 2:
                            if (dataObject.JobType.Trim().ToUpper() == commonObject.JobType.Trim().ToUpper())
                            {
                                // Key 2 follows the same rule, with JobStartDate as the optional
                                // second field after JobType.
                                if (dataObject.JobStartDate.Trim().ToUpper() != commonObject.JobStartDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.JobStartDate.Trim()))
                                {
                                    compare = false;
                                }
                                else
                                dataList.Add(GetRecordData());
                            }
                            else
                            {
                                compare = false;
                            }
                            break;

                        case 3:
                            if (dataObject.JobStartDate.Trim().ToUpper() == commonObject.JobStartDate.Trim().ToUpper())
                            {
                                dataList.Add(GetRecordData());
                            }
                            else
                            {
                                compare = false;
                            }
                            break;

                        case 4:
                            if (dataObject.StatusDate.Trim().ToUpper() == commonObject.StatusDate.Trim().ToUpper())
                            {
                                dataList.Add(GetRecordData());
                            }
                            else
                            {
                                compare = false;
                            }
                            break;

                        // Key numbers above 4 reach this throw only once the seek has found a
                        // record. If it found none, an empty list is returned with no exception.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                // Key -1 moves on key 0 so that it stays on the path GetFirst opened.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return dataList;
        }
        /// <summary>
        /// Get the next record in the DAT file.
        /// </summary>
        /// <param name="commonObject">The common object to query.</param>
        /// <param name="keyNumber">The key to use to find the data.</param>
        /// <returns>Returns the results of the getnext operation on the DAT file.</returns>
        public BtrStatus GetNext(ref OtJobs commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.emOpGetNext, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Gets the previous record in the DAT file.
        /// </summary>
        /// <param name="commonObject">The common object to query.</param>
        /// <param name="keyNumber">The key to use to find the data.</param>
        /// <returns>Returns the results of the getprevious operation on the DAT file.</returns>
        public BtrStatus GetPrevious(ref OtJobs commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.emOpGetPrevious, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Gets the record indicated by the bookmark in the DAT file.
        /// </summary>
        /// <param name="commonObject">The common object to reference.</param>
        /// <returns>Returns the status of the read of the record that the bookmark references.</returns>
        public BtrStatus GoToBookMark(ref OtJobs commonObject)
        {
            // Without a bookmark the call returns BookmarkIsInvalid and leaves commonObject as it
            // was. With one, the record is reread using the key saved with the bookmark, and
            // commonObject is filled or cleared like any other get.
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
            _btrStatus = BtrStatus.BookmarkIsInvalid;
            return _btrStatus;
        }
        /// <summary>
        /// Gets the first record in the DAT file.
        /// </summary>
        /// <param name="commonObject">The common object for the Jobsrecord.</param>
        /// <returns>Returns the results of the stepfirst operation on the DAT file.</returns>
        public BtrStatus StepFirst(ref OtJobs commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.emOpStepFirst, ref commonObject);
        }
        /// <summary>
        /// Gets the last record in the DAT file.
        /// </summary>
        /// <param name="commonObject">the common object for the Jobsrecord.</param>
        /// <returns>Returns the results of the steplast operation on the DAT file.</returns>
        public BtrStatus StepLast(ref OtJobs commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.emOpStepLast, ref commonObject);
        }
        /// <summary>
        /// Get the next record in the DAT file.
        /// </summary>
        /// <param name="commonObject">The common object to query.</param>
        /// <returns>Returns the results of the stepnext operation on the DAT file.</returns>
        public BtrStatus StepNext(ref OtJobs commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.emOpStepNext, ref commonObject);
        }
        /// <summary>
        /// Gets the previous record in the DAT file.
        /// </summary>
        /// <param name="commonObject">The common object to query.</param>
        /// <returns>Returns the results of the stepprevious operation on the DAT file.</returns>
        public BtrStatus StepPrevious(ref OtJobs commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.emOpStepPrevious, ref commonObject);
        }


        /// <summary>
        /// Gets the record data from the DAT file before returning it to the requesting function.
        /// </summary>
        /// <returns>Returns the record data from the DAT file.</returns>
        private OtJobs GetRecordData()
        {
            OtJobs commonObject = new OtJobs();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        /// <summary>
        /// Executes a Btrieve opreation over the Jobs DAT file.  This is generated for the Common Object it's associated with.
        /// </summary>
        /// <param name="operation">The BtrOpCode to perform on the DAT file.</param>
        /// <param name="commonObject">The Common Object for the table.</param>
        /// <param name="keyNumber">The key to use for the opreation.</param>
        /// <returns>Returns the result of the operation on the DAT file.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref OtJobs commonObject, short keyNumber = 0)
        {
            // Set the data buffer
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Perform the requested operation
            switch (operation)
            {
                case BtrOpCode.emOpGetEqual:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;

                case BtrOpCode.emOpGetFirst:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;

                case BtrOpCode.emOpGetGreater:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;

                case BtrOpCode.emOpGetGreaterOrEqual:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;

                case BtrOpCode.emOpGetLast:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;

                case BtrOpCode.emOpGetLess:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;

                case BtrOpCode.emOpGetLessOrEqual:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;

                case BtrOpCode.emOpGetNext:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;

                case BtrOpCode.emOpGetPrevious:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;

                // Step operations take no key number, so the keyNumber argument has no effect on
                // them.
                case BtrOpCode.emOpStepFirst:
                    _btrStatus = _datFile.StepFirst();
                    break;

                case BtrOpCode.emOpStepLast:
                    _btrStatus = _datFile.StepLast();
                    break;

                case BtrOpCode.emOpStepNext:
                    _btrStatus = _datFile.StepNext();
                    break;

                case BtrOpCode.emOpStepPrevious:
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }

            // Any failure, such as no matching key or the end of the file, clears commonObject and
            // loses the search values it carried. Reload them before retrying.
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
        /// Deletes the record in the DAT file that matches.
        /// </summary>
        /// <param name="commonObject">The data to match in the DAT file with the key specified</param>
        /// <param name="keyNumber">The key number to use to locate the data to delete</param>
        /// <returns>If deleted successfully true is returned, else false is returned.</returns>
        public bool Delete(OtJobs commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                // DeleteLast removes the record just positioned by the GetEqual inside Exists, so
                // the two calls must stay together with no other file operation between them. The
                // lookup has already overwritten the caller's object.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Inserts a record into the DAT file.
        /// </summary>
        /// <param name="commonObject">The common object for the Jobs record.</param>
        /// <returns>Returns the result of the insert operation on the DAT file.</returns>
        public BtrStatus Insert(ref OtJobs commonObject)
        {
            // On failure the caller's object keeps its own data. Only a successful insert copies
            // back the buffer as the engine left it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Intelligently either inserts a new record into the database if it doesn't exist or updates the existing record if it does exist.
        /// </summary>
        /// <param name="commonObject">The Common Object to be inserted or updated.</param>
        /// <param name="keyNumber">The key number to use to determine if the record exists (-1 for none).</param>
        public bool InsertOrUpdate(OtJobs commonObject, short keyNumber = 0)
        {
            OtJobs tempObj = new OtJobs();
            // The buffer is copied before Exists because Exists replaces commonObject's buffer
            // with the stored record, or clears it on a miss. tempObj keeps the caller's data for
            // the write, while commonObject itself ends up holding whatever the lookup left.
            tempObj.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // Update relies on the position set by the successful GetEqual inside Exists, so
                // no other operation on this file may run between the lookup and this call.
                return Update(ref tempObj) == BtrStatus.Success;
            }
            else
            {
                return Insert(ref tempObj) == BtrStatus.Success;
            }
        }

        /// <summary>
        /// Locks a MULTI record for editing.
        /// </summary>
        /// <param name="commonObject">The Common Object to lock.</param>
        /// <param name="keyNumber">The key number to use to get the data required for the lock.</param>
        /// <returns>Returns the status of the SAVE operation while the lock is still pending.</returns>
        public BtrStatus SaveAndLockMulti(OtJobs commonObject, short keyNumber = 0)
        {
            // A lock is requested only when Save inserts. If the preceding lookup succeeded, the
            // record is updated and left unlocked.
            return Save(commonObject, keyNumber, BtrOpCode.emSaveNormalMultiLocked);
        }

        /// <summary>
        /// Locks a SINGLE record for editing.
        /// </summary>
        /// <param name="commonObject">The Common Object to lock.</param>
        /// <param name="keyNumber">The key number to use to get the data required for the lock.</param>
        /// <returns>Returns the status of the SAVE operation while the lock is still pending.</returns>
        public BtrStatus SaveAndLockSingle(OtJobs commonObject, short keyNumber = 0)
        {
            // A lock is requested only when Save inserts. If the preceding lookup succeeded, the
            // record is updated and left unlocked.
            return Save(commonObject, keyNumber, BtrOpCode.emSaveNormalSingleLocked);
        }

        /// <summary>
        /// Updates a record in the DAT file.
        /// </summary>
        /// <param name="commonObject">The updated common object for the data.</param>
        /// <returns>Retursn the result of the update opreation on the DAT file.</returns>
        public BtrStatus Update(ref OtJobs commonObject)
        {
            // UpdateRecord takes no key, so it rewrites the record last read through this file;
            // read that record first, for example with Get. The buffer is copied back only on
            // success.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Locks a record based on the type and key passed in as well as saves the data to the DAT.
        /// </summary>
        /// <param name="commonObject">The Common Object to save and lock.</param>
        /// <param name="keyNumber">The key number to use to get the data required for the lock.</param>
        /// <returns>Returns the status of the SAVE operation while the lock is still pending.</returns>
        private BtrStatus Save(OtJobs commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.emNone)
        {
            // Only emNone and the two save-and-lock codes are accepted, and emNone saves without
            // locking.
            if (lockType != BtrOpCode.emNone && lockType != BtrOpCode.emSaveNormalSingleLocked && lockType != BtrOpCode.emSaveNormalMultiLocked)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The branch depends on _btrStatus as left by the last operation run through this
            // instance, not on a lookup made here. After a successful Get or Exists the record is
            // updated in place; after any failure a new record is inserted. Run a lookup on the
            // same key just before calling Save.
            if (_btrStatus == BtrStatus.Success)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    // Locks are taken only after a successful insert, and the update branch
                    // requests none. The lock call overwrites _btrStatus, so Save then returns the
                    // lock status rather than the insert status. A record held elsewhere raises
                    // RecordLockedException out of Save.
                    switch (lockType)
                    {
                        case BtrOpCode.emSaveNormalSingleLocked:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.emSaveNormalMultiLocked:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// Locks the matching record as one of several records that may be locked at once.
        /// </summary>
        /// <param name="commonObject">The Common Object to lock.</param>
        /// <param name="keyNumber">The key number to use to find the record to lock.</param>
        /// <returns>If the record was locked, true is returned, else false is returned.</returns>
        public bool LockMultiRecord(ref OtJobs commonObject, short keyNumber)
        {
            // The buffer is copied back whatever the outcome. A lock conflict reported by
            // RecordWasLocked raises RecordLockedException instead of returning false, so false
            // signals some other failure, such as no matching record.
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
        /// Locks the matching record as the only locked record.
        /// </summary>
        /// <param name="commonObject">The Common Object to lock.</param>
        /// <param name="keyNumber">The key number to use to find the record to lock.</param>
        /// <returns>If the record was locked, true is returned, else false is returned.</returns>
        public bool LockSingleRecord(ref OtJobs commonObject, short keyNumber)
        {
            // This follows the same flow as LockMultiRecord; only the lock request made on the
            // file differs.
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
