using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access for PcrNJ records in one keyed Btrieve file. Every call stores its result in
    /// _btrStatus, and Save reads that field to choose between update and insert, so the order of
    /// calls on one instance matters.
    /// </summary>
    public class PcrNJDALC : _BaseDALC
    {
        #region constructor
        /// <summary>
        /// Default Constructor.  Sets variables to initial values.
        /// </summary>
        public PcrNJDALC() { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="datFileName">Data dictionary file name.</param>
        /// <param name="userId">ACS User Id.</param>
        /// <param name="enableTimestamp">Enable or Disable Timestamps.</param>
        /// <param name="accessMode">Btrieve file open mode.</param>
        public PcrNJDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // Any status other than OKAY ends construction with an exception, so a constructed
            // instance always has the file open. A missing file gets its own exception type so
            // callers can tell it apart from other open failures.
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.OKAY:
                    {
                        break;
                    }
                case BtrStatus.FILE_NOT_FOUND:
                    {
                        throw new FileNotFoundException("Could not find DAT file.", datFileName);
                    }
                default:
                    {
                        throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
                    }
            }
        }
        #endregion


        #region public methods
        /// <summary>
        /// Open the data dictionary file.
        /// </summary>
        /// <param name="datFileName">Name of the formatted data file.</param>
        /// <param name="accessMode">Access mode used to open the Btrieve file.</param>
        /// <param name="cacheTimeout">Billing Cache Disk Flush Timeout.</param>
        /// <param name="enableTimestamp">Enables timestamp behavior for historical data.</param>
        /// <param name="userId">ACS User Id.</param>
        /// <returns>The status of commonObject operation.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 144, 152, 156, -1, 163, 171, 175, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Gets a PcrNJ object that exactly matches data member values.
        /// </summary>
        /// <param name="commonObject">The PcrNJ to fetch.</param>
        /// <param name="keynumber">The index for the search.</param>
        /// <returns>Return true when commonObject object exists in the data file; otherwise, return false.</returns>
        public bool Exists(ref PcrNJ commonObject, short keyNumber = 0)
        {
            return this.Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Try to find the first PcrNJ object that exactly matches the specified search Key.
        /// </summary>
        /// <param name="commonObject">The PcrNJ to fetch.</param>
        /// <param name="keyNumber">The index for the search.</param>
        /// <returns>Return true when commonObject object exists in the data file; otherwise, return false.</returns>
        public bool Get(ref PcrNJ commonObject, short keyNumber = 0)
        {
            return this.GetEqual(ref commonObject, keyNumber) == BtrStatus.OKAY;
        }

        /// <summary>
        /// Get the first PcrNJ object that matches the search Key.
        /// </summary>
        /// <param name="commonObject">The PcrNJ to fetch.</param>
        /// <param name="keyNumber">The index for the search.</param>
        /// <returns>See BtrStatus enumeration for a full list of status values.</returns>
        public BtrStatus GetEqual(ref PcrNJ commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GET_EQUAL, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the first PcrNJ object.
        /// </summary>
        /// <param name="commonObject">The PcrNJ to fetch.</param>
        /// <param name="keyNumber">The index for the search.</param>
        /// <returns>See BtrStatus enumeration for a full list of status values.</returns>
        public BtrStatus GetFirst(ref PcrNJ commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GET_FIRST, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Try to get the next PcrNJ object that exactly matches the specified search Key.
        /// </summary>
        /// <param name="commonObject">The PcrNJ to fetch.</param>
        /// <param name="keyNumber">The index for the search.</param>
        /// <returns>See BtrStatus enumeration for a full list of status values.</returns>
        public BtrStatus GetGreater(ref PcrNJ commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GET_GREATER_THAN, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Try to get the next PcrNJ object that exactly matches the specified search Key.
        /// </summary>
        /// <param name="commonObject">The PcrNJ to fetch.</param>
        /// <param name="keyNumber">The index for the search.</param>
        /// <returns>See BtrStatus enumeration for a full list of status values.</returns>
        public BtrStatus GetGreaterOrEqual(ref PcrNJ commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GET_GREATER_OR_EQUAL, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the last PcrNJ object that matches the search Key.
        /// </summary>
        /// <param name="commonObject">The PcrNJ to fetch.</param>
        /// <param name="keyNumber">The index that serves as the search path.</param>
        /// <returns>See BtrStatus enumeration for a full list of status values.</returns>
        public BtrStatus GetLast(ref PcrNJ commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GET_LAST, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Try to get the PcrNJ object that will precede the specified Key.
        /// </summary>
        /// <param name="commonObject">The PcrNJ to fetch.</param>
        /// <param name="keyNumber">The index of the search.</param>
        /// <returns>See BtrStatus enumeration for a full list of status values.</returns>
        public BtrStatus GetLess(ref PcrNJ commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GET_LESS_THAN, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Try to get the PcrNJ object that will precede or is equal to the specified Key.
        /// </summary>
        /// <param name="commonObject">The PcrNJ to fetch.</param>
        /// <param name="keyNumber">The index of the search.</param>
        /// <returns>See BtrStatus enumeration for a full list of status values.</returns>
        public BtrStatus GetLessOrEqual(ref PcrNJ commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GET_LESS_OR_EQUAL, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the list of all PcrNJ objects that match the specified PcrNJ AND are in the requested key order. The specified object should have all used data members set, as the search will key off of the PcrNJ passed in. For full list retrieval, a new object should be passed in with no members set.
        /// </summary>
        /// <param name="commonObject">The PcrNJ object to use as the filter for finding the list</param>
        /// <param name="keyNumber">The key to use as a sort filter for the list that is returned. -1 means to just get all values in file order </param>
        /// <returns>A list of all PcrNJ objects that match specified PcrNJ</returns>
        public List<PcrNJ> GetList(PcrNJ commonObject, short keyNumber)
        {
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<PcrNJ> results = new List<PcrNJ>();
            bool valid = true;

            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // The filter object is needed only for keyed searches. With keyNumber -1 it is
                // never read and may be null.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The search starts at the first record whose key is greater than or equal to the
                // key taken from this buffer. Key 0 order keeps equal PcrNum values together, so
                // the loop can stop at the first mismatch.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // With no record at or after the search key, the loop never runs and an empty list is
            // returned. This happens even for a key number that the switch would otherwise reject.
            while (_btrStatus == BtrStatus.OKAY && valid)
            {
                using (PcrNJ localCommonObject = new PcrNJ())
                {
                    localCommonObject.tRecBuffer = _datFile.Record.ValueRaw;
                    // Only -1 and 0 are supported. Any other key number passes the range check
                    // above and throws only after a record has been read.
                    switch (keyNumber)
                    {
                        case -1: // get all
                            {
                                results.Add(GetRecordData());
                                break;
                            }
                        case 0: // compare pcr number
                            {
                                // The match ignores case and surrounding spaces, so "ab1 " and
                                // "AB1" count as the same PcrNum.
                                if (localCommonObject.PcrNum.Trim().ToUpper() == commonObject.PcrNum.Trim().ToUpper())
                                {
                                    results.Add(GetRecordData());
                                }
                                else
                                {
                                    // Ends the walk after the current record. Later records on
                                    // this key cannot match once a different value has been
                                    // reached.
                                    valid = false;
                                }
                                break;
                            }
                        default: // invalid
                            {
                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                            }
                    }
                }

                // Mode -1 walks the whole file along key 0, from GetFirst(0) through GetNext(0),
                // and has no filter and no early stop.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }


            return results;
        }

        /// <summary>
        /// Try to get the next PcrNJ object that exactly matches the specified search Key.
        /// </summary>
        /// <param name="commonObject">The PcrNJ to fetch.</param>
        /// <param name="keyNumber">The index for the search.</param>
        /// <returns>See BtrStatus enumeration for a full list of status values.</returns>
        public BtrStatus GetNext(ref PcrNJ commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GET_NEXT, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the previous PcrNJ object that matches the search Key.
        /// </summary>
        /// <param name="commonObject">The PcrNJ to fetch.</param>
        /// <param name="keyNumber">The index for the search.</param>
        /// <returns>See BtrStatus enumeration for a full list of status values.</returns>
        public BtrStatus GetPrevious(ref PcrNJ commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GET_PREVIOUS, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns the record that was last directly referenced by a BookmarkPosition call.
        /// If no prior call to BookmarkPosition exists, then a status of BtrStatus.BOOKMARK_REQUIRED will be returned.
        /// </summary>
        /// <param name="commonObject">CommonObject to populate with requested book marked record.</param>
        /// <returns>Status of the operation.</returns>
        public BtrStatus GoToBookMark(ref PcrNJ commonObject)
        {
            // Without a bookmark, no file operation runs and commonObject is left as it was.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.OKAY)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed direct read clears the caller's object rather than leaving stale
                    // field values in it.
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }
            else
            {
                // The status is stored as well as returned so RecordWasLocked and later calls see
                // the result of this call.
                _btrStatus = BtrStatus.BOOKMARK_REQUIRED;
                return _btrStatus;
            }
        }

        /// <summary>
        /// Gets the first record in the sub-file.  The information in the subfile record is loaded into the PcrNJ object.
        /// </summary>
        /// <param name="commonObject">The object where the sub-file record will be loaded.</param>
        /// <returns>BtrStatus with the result of the operation.</returns>
        public BtrStatus StepFirst(ref PcrNJ commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.STEP_FIRST, ref commonObject);
        }

        /// <summary>
        /// Gets the last record in the sub-file.  The information in the subfile record is loaded into the PcrNJ object.
        /// </summary>
        /// <param name="commonObject">The object where the sub-file record will be loaded.</param>
        /// <returns>BtrStatus with the result of the operation.</returns>
        public BtrStatus StepLast(ref PcrNJ commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.STEP_LAST, ref commonObject);
        }

        /// <summary>
        /// Gets the next record in the sub-file.  The information in the subfile record is loaded into the PcrNJ object.
        /// </summary>
        /// <param name="commonObject">The object where the sub-file record will be loaded.</param>
        /// <returns>BtrStatus with the result of the operation.</returns>
        public BtrStatus StepNext(ref PcrNJ commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.STEP_NEXT, ref commonObject);
        }

        /// <summary>
        /// Gets the previous record in the sub-file.  The information in the subfile record is loaded into the PcrNJ object.
        /// </summary>
        /// <param name="commonObject">The object where the sub-file record will be loaded.</param>
        /// <returns>BtrStatus with the result of the operation.</returns>
        public BtrStatus StepPrevious(ref PcrNJ commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.STEP_PREVIOUS, ref commonObject);
        }
        #endregion


        #region private methods
        /// <summary>
        /// Get an object that contains the data from the currents record buffer.
        /// </summary>
        /// <returns></returns>
        private PcrNJ GetRecordData()
        {
            Common.Objects.PcrNJ tempItem = new Common.Objects.PcrNJ();
            tempItem.tRecBuffer = _datFile.Record.ValueRaw;
            return tempItem;
        }

        /// <summary>
        /// Executes the get operation.
        /// </summary>
        /// <param name="operation">Type of operation to execute</param>
        /// <param name="commonObject">CommonObject to try and fetch.</param>
        /// <returns>A BtrStatus value indicating the result of the operation.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PcrNJ commonObject, short keyNumber = 0)
        {
            // Keyed gets take their search key from the record buffer, so the caller's values must
            // be loaded before the operation. The step operations below ignore keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Public callers pass only the opcodes listed here. An unlisted opcode would leave
            // _btrStatus as the previous call set it.
            switch (operation)
            {
                case BtrOpCode.GET_EQUAL:
                    {
                        _btrStatus = _datFile.GetEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.GET_FIRST:
                    {
                        _btrStatus = _datFile.GetFirst(keyNumber);
                        break;
                    }
                case BtrOpCode.GET_GREATER_THAN:
                    {
                        _btrStatus = _datFile.GetGreater(keyNumber);
                        break;
                    }
                case BtrOpCode.GET_GREATER_OR_EQUAL:
                    {
                        _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.GET_LAST:
                    {
                        _btrStatus = _datFile.GetLast(keyNumber);
                        break;
                    }
                case BtrOpCode.GET_LESS_THAN:
                    {
                        _btrStatus = _datFile.GetLess(keyNumber);
                        break;
                    }
                case BtrOpCode.GET_LESS_OR_EQUAL:
                    {
                        _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                        break;
                    }
                case BtrOpCode.GET_NEXT:
                    {
                        _btrStatus = _datFile.GetNext(keyNumber);
                        break;
                    }
                case BtrOpCode.GET_PREVIOUS:
                    {
                        _btrStatus = _datFile.GetPrevious(keyNumber);
                        break;
                    }
                case BtrOpCode.STEP_FIRST:
                    {
                        _btrStatus = _datFile.StepFirst();
                        break;
                    }
                case BtrOpCode.STEP_LAST:
                    {
                        _btrStatus = _datFile.StepLast();
                        break;
                    }
                case BtrOpCode.STEP_NEXT:
                    {
                        _btrStatus = _datFile.StepNext();
                        break;
                    }
                case BtrOpCode.STEP_PREVIOUS:
                    {
                        _btrStatus = _datFile.StepPrevious();
                        break;
                    }
            }

            if (_btrStatus == BtrStatus.OKAY)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // On any failure, including end of file or key not found, the caller's object is
                // cleared, so its search values are gone after the call.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }
        #endregion


        #region delete methods
        /// <summary>
        /// Deletes the specified data values by performing a GetEqual operation, then a DeleteRecord.
        /// </summary>
        public bool Delete(PcrNJ commonObject, short keyNumber = 0)
        {
            // The delete runs only after the lookup succeeds, which leaves the file positioned on
            // the matching record. The method returns false both when the record is not found and
            // when the delete fails.
            if (this.Exists(ref commonObject, keyNumber))
            {
                _btrStatus = this.DeleteLast();

                if (_btrStatus == BtrStatus.OKAY)
                {
                    return true;
                }
            }

            return false;
        }

        #endregion

        #region insert methods
        /// <summary>
        /// Inserts a new record into the file with the properties of the PcrNJ.  If the function does not return an 'OKAY' status, the status property should be checked for the appropriate value.
        /// </summary>
        public BtrStatus Insert(ref PcrNJ commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.OKAY)
            {
                // Only on success is the buffer copied back, so the object holds what the file
                // stored. On failure the object keeps its values for a retry.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Attempts to update a statement location if it exists.  If it does not, the info will be inserted. A return value of true represents a successful update or insert, false a failure on one of the two.
        /// </summary>
        /// <param name="commonObject">PcrNJObject to update or insert.</param>
        /// <param name="keyNumber">Key to use to determine of the commonObject exists.</param>
        /// <returns>True if the commonObject was found and updated or added, false otherwise.</returns>
        public bool InsertOrUpdate(PcrNJ commonObject, short keyNumber = 0)
        {
            // A copy of the caller's buffer is taken before Exists, because Exists overwrites
            // commonObject with the stored record on success and clears it on failure. The copy
            // keeps the caller's values for the write.
            PcrNJ tempStatementLocation = new PcrNJ();

            tempStatementLocation.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
            {
                // The update relies on the file position set by the successful Exists call just
                // above, so nothing may run between the two.
                return Update(ref tempStatementLocation) == BtrStatus.OKAY;
            }
            else
            {
                return Insert(ref tempStatementLocation) == BtrStatus.OKAY;
            }
        }
        #endregion


        #region lock methods
        /// <summary>
        /// Saves the object to the datFile.  Behavior is determined by the status of the record.  If the record is INITIALIZED, then the record is inserted with a multi-lock.  If the record is retrieved, the record will be updated.  Either way, a multi-lock will not be removed.
        /// </summary>
        public BtrStatus SaveAndLockMulti(PcrNJ commonObject, short keyNumber = 0)
        {
            // A multi-lock is taken only when the record is inserted. The update path takes no
            // lock.
            return Save(commonObject, keyNumber, BtrOpCode.GET_DIRECT_LOCK_MULTI_WAIT);
        }

        /// <summary>
        /// Saves the object to the datFile.  Behavior is determined by the status of the record.  If the record is INITIALIZED, then the record is inserted with a single-lock.  If the record is retrieved, the record will be updated.  Either way, a single-lock will not be removed.
        /// </summary>
        public BtrStatus SaveAndLockSingle(PcrNJ commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GET_DIRECT_LOCK_SINGLE_WAIT);
        }

        /// <summary>
        /// Updates a record in the file with the properties of the PcrNJ.  Note that not all calls to commonObject function will result in a commonObject locking being set.  Always check the status to accommodate this.
        /// </summary>
        public BtrStatus Update(ref PcrNJ commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Btrieve updates the record at the current position, so a successful get on this
            // record must come first. On failure the object keeps its values.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.OKAY)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Saves the object to the datFile.  Behavior is determined by the lockType parameter and the status of the object.  If the object is INITIALIZED, then the object is inserted with the appropriate lock (determined by the lockType parameter).  If the commonObject is retrieved, the record will be updated.  The lock type is determined by the lockType parameter.  Specify BtrOpCode.NOT_SET to not lock the record, BtrOpCode.GET_DIRECT_LOCK_SINGLE_WAIT to single lock the inserted record (if the object is INITIALIZED), or BtrOpCode.GET_DIRECT_LOCK_MULTI_WAIT to multi lock the inserted record (if the object is INITIALIZED).  This parm is ignored if lock behavior cannot be applied.

        /// Any value BtrOpCode.NOT_SET, BtrOpCode.GET_DIRECT_LOCK_SINGLE_WAIT, BtrOpCode.GET_DIRECT_LOCK_MULTI_WAIT
        /// </summary>
        private BtrStatus Save(PcrNJ commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NOT_SET)
        {
            // Only these three values are accepted. Any other opcode throws before the file is
            // touched.
            if (lockType != BtrOpCode.NOT_SET &&
                lockType != BtrOpCode.GET_DIRECT_LOCK_SINGLE_WAIT &&
                lockType != BtrOpCode.GET_DIRECT_LOCK_MULTI_WAIT)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The branch depends on the status of the last operation run by this instance, not on
            // the object passed in. After a successful get the record is updated; after any
            // failure, or a fresh open that returned OKAY, the choice follows that earlier status.
            if (_btrStatus == BtrStatus.OKAY)
            {
                // The update path never applies lockType.
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.OKAY)
                {
                    // After a locked insert, the returned status is the lock call's status,
                    // because the lock methods overwrite _btrStatus. A lock conflict throws
                    // RecordLockedException with the record already inserted. NOT_SET leaves the
                    // insert status.
                    switch (lockType)
                    {
                        case BtrOpCode.GET_DIRECT_LOCK_SINGLE_WAIT:
                            {
                                LockSingleRecord(ref commonObject, keyNumber);
                                break;
                            }
                        case BtrOpCode.GET_DIRECT_LOCK_MULTI_WAIT:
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
        /// Uses the data from the PcrNJ to lock the corresponding record using a multi-record lock.  The record will be in a locked state until all locks set by this instance of the object are removed.
        /// </summary>
        public bool LockMultiRecord(ref PcrNJ commonObject, short keyNumber)
        {
            // The lock finds the record by the key in the record buffer, so the object's values
            // must be loaded first.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so on failure the object holds
            // whatever the file left in the buffer.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict throws rather than returning false. Other failures return false with
            // the status in _btrStatus.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.OKAY;
        }

        /// <summary>
        /// Uses the data from the PcrNJ to lock the corresponding record using a single-record lock.  The record will be in a locked state until the lock is removed.
        /// </summary>
        public bool LockSingleRecord(ref PcrNJ commonObject, short keyNumber)
        {
            // The lock finds the record by the key in the record buffer, so the object's values
            // must be loaded first.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // The buffer is copied back whatever the status, as in LockMultiRecord.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock conflict throws rather than returning false. Other failures return false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.OKAY;
        }
        #endregion
    }
}
