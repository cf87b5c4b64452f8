using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access for N5_3_T records in one Btrieve file. Every call stores its result in
    /// _btrStatus, and Save relies on that value from the previous call.
    /// </summary>
    public class N5_3_TDALC : _BaseDALC
    {
        private enum Key : short { KeyNone = -1, Key0 = 0, Key1 = 1 }
        /// <summary>
        /// Initializes a new instance of the Common.DataAccess.N5_3_TDALC class
        /// </summary>
        public N5_3_TDALC() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the Common.DataAccess.N5_3_TDALC class and opens the underlying btrieve database file
        /// </summary>
        /// <param name="datFileName">Path and filename of the database file to open</param>
        /// <param name="userId">Id of the user making the request/call.  This is used for audit tracking purposes.</param>
        /// <param name="enableTimestamp">If true, a table called BTR$ is automatically created and contains the formal timestamp when the record was added and when it was modified</param>
        /// <param name="accessMode">The type of access for the opened file</param>
        /// <param name="cacheTimeout">The timeout (in seconds) to use for caching the opened file.</param>
        /// <param name="systemId">Id of the source system making the request/call.  This is used for audit tracking purposes in the TimeStamp table.</param>
        public N5_3_TDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
            string systemId = " ")
        {
            OpenFile(datFileName, accessMode, //Read, Write, ReadWrite etc.
                cacheTimeout, //file caching timeout
                enableTimestamp, userId, //audit data
                systemId);

            // A missing file and any other open failure raise different exceptions, so callers can
            // tell the two cases apart.
            switch (_btrStatus)
            {
                //no problem, file opened
                case BtrStatus.StatusOk:
                    break;

                //Was the file missing or invalid reference?
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                //all other problems
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ",
            string systemId = " ")
        {
            // The status is kept in _btrStatus so the constructor can inspect it after this call
            // returns.
            _btrStatus = OpenFile(
                datFileName, accessMode, //Read, Write, ReadWrite etc.
                cacheTimeout, //file caching timeout
                enableTimestamp, userId, //audit data
                systemId, //systemId
                222, //GetFirst
                230, //GetLast
                234, //KeyAdded
                -1, //KeyAddedToExisting
                241, //KeyDeleted
                249, //RecordAdd
                253, //RecordDelete
                -1 //RecordModify
            );
            return _btrStatus;
        }

        #region Get functions

        /// <summary>
        /// Same as Get. On a match it overwrites commonObject with the stored record and leaves the
        /// file positioned there, and on no match it clears commonObject.
        /// </summary>
        public bool Exists(ref N5_3_T commonObject, short keyNumber = (short)Key.Key0)
        {
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref N5_3_T commonObject, short keyNumber = (short)Key.Key0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.StatusOk;
        }

        public BtrStatus GetEqual(ref N5_3_T commonObject, short keyNumber = (short)Key.Key0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref N5_3_T commonObject, short keyNumber = (short)Key.Key0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref N5_3_T commonObject, short keyNumber = (short)Key.Key0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref N5_3_T commonObject, short keyNumber = (short)Key.Key0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref N5_3_T commonObject, short keyNumber = (short)Key.Key0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref N5_3_T commonObject, short keyNumber = (short)Key.Key0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref N5_3_T commonObject, short keyNumber = (short)Key.Key0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        public List<N5_3_T> GetList(N5_3_T commonObject, short keyNumber)
        {
            // Key numbers below -1 are rejected before any file access.
            if (keyNumber < -1) { throw new ArgumentOutOfRangeException("keyNumber"); }

            List<N5_3_T> commonObjects = new List<N5_3_T>();
            bool listFilterOk = true;

            #region call appropriate api function to get the first record in the active view

            // -1 means every record in Key0 order with no filtering, and commonObject may then be
            // null. Any other key number requires a filter object.
            if (keyNumber == -1)
            {
                //no key - get all the records
                _btrStatus = _datFile.GetFirst((short)Key.Key0);
            }
            else
            {
                if (commonObject == null) { throw new ArgumentNullException("commonObject"); }

                //klugy way of doing it but define this specific record in the Record prior to calling GetGreaterOrEqual
                //which means 'get the first one in this view' and then do the compares with the other records...protect against null references
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            #endregion

            #region step through records

            //step through records until EOF or until the specified view's "Before" value is reached
            while (_btrStatus == BtrStatus.StatusOk && listFilterOk)
            {
                using (N5_3_T cObj = new N5_3_T())
                {
                    //still get the object so we can compare it, there is probably a better way to do this, but this isn't bad
                    cObj.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1: //key 'ALL'
                            {
                                // Each added object is built from Record as it stands now, before
                                // GetNext moves the file to the next record.
                                N5_3_T newCommonObject = GetRecordData();
                                {
                                    commonObjects.Add(newCommonObject);
                                }
                                break;
                            }

                        case (short)Key.Key0:
                            {
                                // Records arrive in key order, so the first record whose DeptState
                                // differs ends the list. For FDID, incident number and exposure, a
                                // blank filter value matches anything and a non-blank value must
                                // match. All comparisons ignore case and surrounding spaces, so a
                                // filter of "tx " matches "TX".
                                if (cObj.DeptState.Trim().ToUpper() == commonObject.DeptState.Trim().ToUpper())
                                {
                                    // This break only leaves the switch. GetNext still runs once
                                    // more, but the cleared flag stops the loop before that record
                                    // is used.
                                    if (cObj.DeptFDID.Trim().ToUpper() != commonObject.DeptFDID.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.DeptFDID.Trim())) { listFilterOk = false; break; }
                                    if (cObj.IncidentNum.Trim().ToUpper() != commonObject.IncidentNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.IncidentNum.Trim())) { listFilterOk = false; break; }
                                    if (cObj.Exposure.Trim().ToUpper() != commonObject.Exposure.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Exposure.Trim())) { listFilterOk = false; break; }

                                    N5_3_T newCommonObject = GetRecordData();
                                    {
                                        commonObjects.Add(newCommonObject);
                                    }
                                }
                                else
                                {
                                    listFilterOk = false;
                                }
                                break;
                            }

                        case (short)Key.Key1:
                            {
                                // Key1 works the same way: ModifiedDate must match, and a blank
                                // ModifiedTime matches any time.
                                if (cObj.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                                {
                                    if (cObj.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim())) { listFilterOk = false; break; }

                                    N5_3_T newCommonObject = GetRecordData();
                                    {
                                        commonObjects.Add(newCommonObject);
                                    }
                                }
                                else
                                {
                                    listFilterOk = false;
                                }
                                break;
                            }

                        // An unsupported key number is only rejected once a first record has been
                        // read. If the range is empty, an empty list is returned instead.
                        default:
                            {
                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                            }
                    }

                    #endregion

                    #region go to key get next record in view
                    //go to the next record in the specified view
                    if (keyNumber == -1) //key 'ALL'
                    {
                        _btrStatus = _datFile.GetNext((short)Key.Key0);
                    }
                    else
                    {
                        _btrStatus = _datFile.GetNext(keyNumber);
                    }
                    #endregion
                }

            }

            return commonObjects;
        }

        public BtrStatus GetNext(ref N5_3_T commonObject, short keyNumber = (short)Key.Key0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref N5_3_T commonObject, short keyNumber = (short)Key.Key0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        public BtrStatus GoToBookMark(ref N5_3_T commonObject)
        {
            // Without a bookmark, nothing is read and commonObject is left untouched.
            // PreImagebufferBad is returned so callers get a non-OK status.
            if (_datFile.BookmarkIsSet)
            {
                // Repositions using the saved bookmark and the key it was taken with.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.StatusOk)
                {
                    //still get the object so we can compare it, there is probably a better way to do this, but this isn't bad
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
                _btrStatus = BtrStatus.PreImagebufferBad;
                return _btrStatus;
            }
        }

        public BtrStatus StepFirst(ref N5_3_T commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref N5_3_T commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref N5_3_T commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref N5_3_T commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        private N5_3_T GetRecordData()
        {
            N5_3_T obj = new N5_3_T();
            obj.tRecBuffer = _datFile.Record.ValueRaw;
            return obj;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref N5_3_T commonObject, short keyNumber = (short)Key.Key0)
        {
            // Lookup operations read their key values from Record, so the caller's buffer is
            // loaded before the call.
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
                // Step operations ignore keyNumber and move through the file without using any
                // key.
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

            // On failure, the caller's object is cleared rather than left holding its search
            // values or stale data.
            if (_btrStatus == BtrStatus.StatusOk)
            {
                //still get the object so we can compare it, there is probably a better way to do this, but this isn't bad
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }
            return _btrStatus;
        }
        #endregion

        #region Data modification


        /// <summary>
        /// Deletes a record from the current file matching key and object member variables.
        /// </summary>
        /// <param name="commonObject">Common object to delete in the current file</param>
        /// <param name="keyNumber">Key of reference for deletion</param>
        /// <returns>True if the record was deleted</returns>
        /// <remarks>
        /// This method calls Exists prior to calling the standard Delete method to ensure that you are deleting
        /// only the specific record in mind, and not just what is the last record read.
        /// </remarks>
        public bool Delete(N5_3_T commonObject, short keyNumber = (short)Key.Key0)
        {
            if (Exists(ref commonObject, keyNumber))
            {
                // Exists leaves the file positioned on the matching record, so DeleteLast removes
                // exactly that record and not whatever was read before.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.StatusOk)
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

        public BtrStatus Insert(ref N5_3_T commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Only on success is the buffer copied back, so the object reflects what was stored.
            // On failure, commonObject keeps the values the caller passed in.
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.StatusOk)
            {
                //still get the object so we can compare it, there is probably a better way to do this, but this isn't bad
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        public bool InsertOrUpdate(N5_3_T commonObject, short keyNumber = (short)Key.Key0)
        {
            // The copy is taken before Exists because the lookup overwrites commonObject with the
            // stored record, or clears it when nothing matches. The caller's values are then
            // written from obj.
            N5_3_T obj = new N5_3_T();

            obj.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                return Update(ref obj) == BtrStatus.StatusOk;
            }
            else
            {
                return Insert(ref obj) == BtrStatus.StatusOk;
            }
        }

        /// <summary>
        /// Save the record provided using the current index (Get's are not performed)
        /// </summary>
        /// <param name="commonObject">Object containing the data to save</param>
        /// <remarks>
        /// This function does not determine if you are updating an existing record or 
        /// inserting a new one.  It simply saves the object that is passed in.  If you are 
        /// trying to update an existing record, you must associate the object you are
        /// updating in the call to one of the Get functions, otherwise it will be inserted
        /// as a new row.
        /// 
        /// The lock type is MULTI in this method.
        /// </remarks>
        /// <returns>A StatusCode enum that contains the results of the operation</returns>
        public BtrStatus SaveAndLockMulti(N5_3_T commonObject, short keyNumber = (short)Key.Key0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.MultiNoWait);
        }

        /// <summary>
        /// Save the record provided using the current index (Get's are not performed)
        /// </summary>
        /// <param name="commonObject">Object containing the data to save</param>
        /// <remarks>
        /// This function does not determine if you are updating an existing record or 
        /// inserting a new one.  It simply saves the object that is passed in.  If you are 
        /// trying to update an existing record, you must associate the object you are
        /// updating in the call to one of the Get functions, otherwise it will be inserted
        /// as a new row.
        /// 
        /// The lock type is SINGLE in this method.
        /// </remarks>
        /// <returns>A StatusCode enum that contains the results of the operation</returns>
        public BtrStatus SaveAndLockSingle(N5_3_T commonObject, short keyNumber = (short)Key.Key0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleNoWait);
        }

        public BtrStatus Update(ref N5_3_T commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Writes over the record the file is currently positioned on, so a get for the same
            // record must come first.
            _btrStatus = _datFile.UpdateRecord((short)Key.KeyNone);

            if (_btrStatus == BtrStatus.StatusOk)
            {
                //still get the object so we can compare it, there is probably a better way to do this, but this isn't bad
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;

        }

        /// <summary>
        /// Picks update or insert from the status left by the previous call on this instance. A
        /// successful get just before this updates the positioned record; any other prior status,
        /// including a failed get, inserts a new row. A lock is taken only after a successful
        /// insert; an unrecognised lockType is rejected before anything is written.
        /// </summary>
        private BtrStatus Save(N5_3_T commonObject, short keyNumber = (short)Key.Key0, BtrOpCode lockType = BtrOpCode.None)
        {
            //updated to allow specification of only multi lock or single so it's more intuitive for the caller
            //params are iffy typing but only allow -1 (default) or the single or multi lock
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.SingleNoWait && lockType != BtrOpCode.MultiNoWait)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            //assign this object into the internal 'Record' record
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            if (_btrStatus == BtrStatus.StatusOk)
            {
                _btrStatus = _datFile.UpdateRecord((short)Key.KeyNone);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.StatusOk)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.SingleNoWait:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultiNoWait:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        public bool LockMultiRecord(ref N5_3_T commonObject, short keyNumber)
        {
            //ensure latest data in Record
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            //assign record back to the common object
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A locked record throws RecordLockedException instead of returning false, so callers
            // must catch it. The buffer has already been copied back by this point.
            if (RecordWasLocked)
            {
                //throw so we don't ignore the locked record scenario
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", string.Empty, string.Empty, 0);
            }
            else
            {
                return _btrStatus == BtrStatus.StatusOk;
            }
        }

        public bool LockSingleRecord(ref N5_3_T commonObject, short keyNumber)
        {
            //ensure latest data in Record
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            //assign record back to the common object
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Same rule as the multi lock: a record held elsewhere throws, and any other failure
            // returns false.
            if (RecordWasLocked)
            {
                //throw so we don't ignore the locked record scenario
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", string.Empty, string.Empty, 0);
            }
            else
            {
                return _btrStatus == BtrStatus.StatusOk;
            }
        }
        #endregion
    }
}
