using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Database;
using System.IO;
using CommonObjects = QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// The constructor accepts only Success, and Get, Insert, Update and the lock methods compare against it. _btrStatus always
    /// holds the status of the last operation, and Save reads it to choose between update and
    /// insert.
    /// </summary>
    public class DVSA3DALC : _BaseDALC
    {
        #region Constructors
        public DVSA3DALC()
        { }

        public DVSA3DALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Any open status other than Success is thrown, so a constructed instance always has an
            // open file. A file not found becomes FileNotFoundException; every other status
            // becomes an IOException that names the status.
            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    // No Error occured.
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }
        #endregion Constructors

        #region Public Methods
        /// <summary>
        /// Opens the dataset.
        /// </summary>
        /// <param name="datFileName">The name of the file to open.</param>
        /// <param name="accessMode">Flags that describe file access mode.</param>
        /// <param name="cacheTimeout">The number of ticks a record should stay in the cache.  -1 = No Timeout.  This property is only used if caching is enabled on the database object.</param>
        /// <param name="enableTimestamp">Flags whether or not to enable record locking.</param>
        /// <param name="userId">The user Id for enabling timestamps</param>
        /// <param name="systemId">The system Id for enabling timestamps</param>
        /// <returns>The status of the new operation.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = base.OpenFile(datFileName,accessMode,cacheTimeout,enableTimestamp,userId,systemId,
                72,
                80,
                84,
                -1,
                91,
                99,
                103,
                -1);
            return _btrStatus;
        }

        /// <summary>
        /// Verifies that the specified record exists in the current Record Set.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>True if the record exists False if it does not exist.</returns>
        public bool Exists(ref CommonObjects.DVSA3 commonObject, short keyNumber = 0)
        {
            return (Get(ref commonObject, keyNumber));
        }

        /// <summary>
        /// Gets the equal.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>Boolean indicating Success</returns>
        public bool Get(ref CommonObjects.DVSA3 commonObject, short keyNumber = 0)
        {
            // Only Success counts as found. On any other status the object passed in has already been
            // cleared by ExecuteBtrieveGetOperation.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        /// <summary>
        /// Gets the equal.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>Result of the GetEqual operation</returns>
        public BtrStatus GetEqual(ref CommonObjects.DVSA3 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>Result of the GetFirst operation</returns>
        public BtrStatus GetFirst(ref CommonObjects.DVSA3 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the greater.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>Result of the GetGreater operation</returns>
        public BtrStatus GetGreater(ref CommonObjects.DVSA3 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the greater or equal.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>Result of the GetGreaterOrEqual operation</returns>
        public BtrStatus GetGreaterOrEqual(ref CommonObjects.DVSA3 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>Result of the GetLast operation</returns>
        public BtrStatus GetLast(ref CommonObjects.DVSA3 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the less.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>Result of the GetLess operation</returns>
        public BtrStatus GetLess(ref CommonObjects.DVSA3 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the less or equal.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>Result of the GetLessOrEqual operation</returns>
        public BtrStatus GetLessOrEqual(ref CommonObjects.DVSA3 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns a list of DVSA3 Objects matching the parameters you specify.
        /// </summary>
        /// <param name="commonObject">An example Common Object for comparisons. Values can be Null or Empty.  Use keyNumber = -1 to specify all records.</param>
        /// <param name="keyNumber">The key number of the Index to use for all comparisons.  COMPARISON ONLY IS ON SEGMENTED KEYS.  Nonsegmented keys WILL NOT BE COMPARED!!! Use keyNumber = -1 to specify all records</param>
        /// <returns></returns>
        public List<CommonObjects.DVSA3> GetList(CommonObjects.DVSA3 commonObject, short keyNumber)
        {
            // Only -1, 0 and 1 give results. -1 lists all records, and any value below it is
            // rejected here.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            List<CommonObjects.DVSA3> returnList = new List<CommonObjects.DVSA3>();
            bool bCompareValues = true;

            if (keyNumber == -1)
            {
                // For keyNumber -1 the walk runs in key 0 order and ignores commonObject, which
                // may then be null.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // The example object's buffer is the search key, so the walk starts at the first
                // record whose key is equal to or greater than it.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            while (_btrStatus == BtrStatus.Success && bCompareValues)
            {
                // temp is used only for comparison. The record added to the list is built
                // separately from the same buffer.
                using (CommonObjects.DVSA3 temp = new CommonObjects.DVSA3())
                {
                    temp.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            // ALL RECORDS
                            returnList.Add(GetRecordData());;
                            break;
                        case 0:
                            // The comparison ignores case and surrounding blanks. Records come in
                            // key order, so the first mismatch ends the run of matching records
                            // and stops the loop.
                            if (temp.DVSAChildID.Trim().ToUpper() == commonObject.DVSAChildID.Trim().ToUpper())
                            {
                                returnList.Add(GetRecordData());;
                            }
                            else
                            {
                                bCompareValues = false;
                            }
                            break;
                        case 1:
                            if (temp.DVSANumber.Trim().ToUpper() == commonObject.DVSANumber.Trim().ToUpper())
                            {
                                returnList.Add(GetRecordData());;
                            }
                            else
                            {
                                bCompareValues = false;
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                // Each step must use the same key as the seek. Otherwise the order would differ
                // and the stop-at-first-mismatch rule would no longer hold.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return returnList;
        }

        /// <summary>
        /// Gets the next.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>Result of the GetNext operation</returns>
        public BtrStatus GetNext(ref CommonObjects.DVSA3 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the previous.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>Result of the GetPrevious operation</returns>
        public BtrStatus GetPrevious(ref CommonObjects.DVSA3 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record at the current Bookmark location
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>Result of the operation</returns>
        public BtrStatus GoToBookMark(ref CommonObjects.DVSA3 commonObject)
        {
            // Without a bookmark the file is not touched. The caller's object is also left
            // unchanged, unlike the failure path below, which clears it.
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
            else
            {
                _btrStatus = BtrStatus.BookmarkNotSet; // This should have the same effect as calling _datFile.GetDirect without the bookmark being set.
                return _btrStatus;
            }
        }

        /// <summary>
        /// Gets the first step.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>Result of the StepFirst operation</returns>
        public BtrStatus StepFirst(ref CommonObjects.DVSA3 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Gets the last step.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>Result of the StepLast operation</returns>
        public BtrStatus StepLast(ref CommonObjects.DVSA3 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Gets the next step.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>Result of the StepNext operation</returns>
        public BtrStatus StepNext(ref CommonObjects.DVSA3 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Gets the previous step.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>Result of the StepPrevious operation</returns>
        public BtrStatus StepPrevious(ref CommonObjects.DVSA3 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #endregion Public Methods

        #region Private Methods
        /// <summary>
        /// Builds a DVSA3 Object from the current row in the result set.
        /// </summary>
        ///<returns>A DVSA3 Object</returns>
        private CommonObjects.DVSA3 GetRecordData()
        {
            CommonObjects.DVSA3 tempObj = new CommonObjects.DVSA3();
            tempObj.tRecBuffer = _datFile.Record.ValueRaw;
            return tempObj;
        }

        /// <summary>
        /// Executes GetOperations
        /// </summary>
        /// <param name="operation">The type of GetOperation</param>
        /// <param name="commonObject">The common object.</param>
        /// <returns>Result of the operation</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CommonObjects.DVSA3 commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first because key-based operations read their search
            // key from it. Step operations and any unlisted opcode ignore keyNumber.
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
                // An unlisted opcode runs nothing, so the status from the previous operation
                // decides what happens to commonObject below.
                default:
                    break;
            }
            // On success the object receives the record that was read. On any other status it is
            // cleared, so the caller's search values are lost.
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
        #endregion
        #region Data Manipulation
            #region Delete
            /// <summary>
            /// Deletes the specified record if exists.
            /// </summary>
            /// <param name="commonObject">The common object.</param>
            /// <returns>True if the delete succeeds or False if it fails.</returns>
            public bool Delete(CommonObjects.DVSA3 commonObject, short keyNumber = 0)
            {
                // Exists takes commonObject by ref, so the caller's object is overwritten with the
                // stored record on a hit, or cleared on a miss. The delete runs only after a
                // successful lookup by keyNumber.
                if (this.Exists(ref commonObject, keyNumber))
                {
                    _btrStatus = this.DeleteLast();
                    if (_btrStatus == BtrStatus.Success)
                    {
                        return (true);
                    }
                    else
                    {
                        return (false);
                    }
                }
                else
                {
                    return (false);
                }
            }
            #endregion Delete
            #region Insert
            /// <summary>
            /// Creates a new record.
            /// </summary>
            /// <param name="commonObject">The common object.</param>
            /// <returns>Result from the insert operation.</returns>
            public BtrStatus Insert(ref CommonObjects.DVSA3 commonObject)
            {
                // On failure the object keeps its own values, because the buffer is copied back
                // only on Success.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                return _btrStatus;
            }
            #endregion Insert
            #region InsertOrUpdate
            /// <summary>
            /// Inserts into or updates the a record based on the key specified from keyNumber.  The default key number is 0.
            /// </summary>
            /// <param name="commonObject">The Common Object to update or insert.</param>
            /// <param name="keyNumber">The key number to use for comparisons on update.</param>
            /// <returns>Boolean indicating success</returns>
            public bool InsertOrUpdate(CommonObjects.DVSA3 commonObject, short keyNumber = 0)
            {
                // tempObj takes the caller's buffer before the lookup. Exists then rewrites
                // commonObject, either with the stored record or by clearing it, while tempObj
                // still carries the caller's values to write.
                CommonObjects.DVSA3 tempObj = new CommonObjects.DVSA3();
                tempObj.tRecBuffer = commonObject.tRecBuffer;

                // After this call the caller's object holds the stored record from before the
                // update, or is cleared if none existed.
                if (this.Exists(ref commonObject, keyNumber))
                {
                    _btrStatus = this.Update(ref tempObj);
                    return (_btrStatus == BtrStatus.Success);
                }
                else
                {
                    _btrStatus = this.Insert(ref tempObj);
                    return (_btrStatus == BtrStatus.Success);
                }
            }
            #endregion InsertOrUpdate
            #region Save
            /// <summary>
            /// Updates the current record if the last operation succeeded, otherwise inserts it and locks the new record.
            /// </summary>
            /// <param name="commonObject">The Common Object to save.</param>
            /// <param name="keyNumber">The key number to use when locking the inserted record.</param>
            /// <returns>The status of the operation.</returns>
            public BtrStatus SaveAndLockMulti(CommonObjects.DVSA3 commonObject, short keyNumber = 0)
            {
                // Save updates when the previous operation on this instance returned Success. A caller
                // wanting an update should read and lock the record just before calling.
                return Save(commonObject, keyNumber, BtrOpCode.GetGreaterOrEqual100AndLock);
            }
            public BtrStatus SaveAndLockSingle(CommonObjects.DVSA3 commonObject, short keyNumber = 0)
            {
                return Save(commonObject, keyNumber, BtrOpCode.GetGreaterOrEqual000AndLock);
            }
            #endregion Save
            #region Update
            /// <summary>
            /// Updates an existing record.
            /// </summary>
            /// <param name="commonObject">The common object.</param>
            /// <returns>Result from the update operation.</returns>
            public BtrStatus Update(ref CommonObjects.DVSA3 commonObject)
            {
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.UpdateRecord();
                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                return _btrStatus;
            }
            #endregion Update
            #region Private Data Manipulation
            /// <summary>
            /// A lockType of -1 means insert without locking. Only the two GetGreaterOrEqual lock
            /// codes are accepted besides it.
            /// </summary>
            private BtrStatus Save(CommonObjects.DVSA3 commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
            {
                if((lockType != BtrOpCode.None) && (lockType != BtrOpCode.GetGreaterOrEqual000AndLock) && (lockType != BtrOpCode.GetGreaterOrEqual100AndLock))
                {
                    throw new ArgumentOutOfRangeException("lockType");
                }

                _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                // If the _btrStatus is non Zero then we assume the record wasnt found and the record wasnt locked prior to calling this function.
                if (_btrStatus == BtrStatus.Success)
                {
                    // The update path never locks. Any lock must come from an earlier call.
                    _btrStatus = _datFile.UpdateRecord();
                }
                else
                {
                    _btrStatus = _datFile.InsertRecord();
                    if (_btrStatus == BtrStatus.Success)
                    {
                        // The lock methods overwrite _btrStatus, so Save then returns the lock
                        // status, not the insert status. If the lock throws RecordLockedException,
                        // the insert has already been written.
                        switch (lockType)
                        {
                            case BtrOpCode.GetGreaterOrEqual000AndLock:
                                this.LockSingleRecord(ref commonObject, keyNumber);
                                break;
                            case BtrOpCode.GetGreaterOrEqual100AndLock:
                                this.LockMultiRecord(ref commonObject, keyNumber);
                                break;
                            default:
                                break;
                        }
                    }
                }
                return _btrStatus;
            }
            #endregion Private Data Manipulation
            #region Record Locking
            /// <summary>
            /// Locks the multi record.
            /// </summary>
            /// <param name="commonObject">The common object.</param>
            /// <returns>Boolean indicating success</returns>
            public bool LockMultiRecord(ref CommonObjects.DVSA3 commonObject, short keyNumber)
            {
                // The buffer is copied back even when locking fails, so the caller sees whatever
                // the file left in the record. A held lock is reported by exception; every other
                // failure returns false.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.LockMultiRecord(keyNumber);
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                if (this.RecordWasLocked)
                {
                    throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", string.Empty, string.Empty, 0);
                }
                else
                {
                    return (_btrStatus == BtrStatus.Success);
                }
            }
            /// <summary>
            /// Locks the single record.
            /// </summary>
            /// <param name="commonObject">The common object.</param>
            /// <returns>Boolean indicating success</returns>
            public bool LockSingleRecord(ref CommonObjects.DVSA3 commonObject, short keyNumber)
            {
                // Same contract as LockMultiRecord: the buffer is always copied back, a held lock
                // throws RecordLockedException, and other failures return false.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.LockSingleRecord(keyNumber);
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                if (this.RecordWasLocked)
                {
                    throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", string.Empty, string.Empty, 0);
                }
                else
                {
                    return (_btrStatus == BtrStatus.Success);
                }
            }
            #endregion Record Locking
        #endregion Data Manipulation
    }
}
