using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data Access class for PresHist objects.
    /// </summary>
    public class PresHistDALC : _BaseDALC
    {
        //-----------------------------------------------------------------------------------------------------------
        #region Constructors
        //-----------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Initializes a new instance of the <see cref="PresHistDALC"/> class.
        /// </summary>
        public PresHistDALC() : base() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="PresHistDALC"/> class.
        /// </summary>
        /// <param name="datFileName">Name of the file to use.</param>
        /// <param name="userId">The user id.</param>
        /// <param name="enableTimestamp">if set to <c>true</c> [enable timestamp].</param>
        /// <param name="accessMode">The Btrieve Access Mode to use when opening the file, Normal or Read-Only.</param>
        /// <param name="cacheTimeout">
        /// Amount of time in seconds that resultset retrieved from the 3rd party database cache are valid for.<br /> 
        /// If set to -1, then cache expiration is never checked, and resultsets stay in cache until evicted by LRU mechanism.<br />
        /// If set to zero, then the databases default cache timeout setting is used (recommended).
        /// Otherwise, the value specified for cacheTimeot is used.
        /// </param>
        /// <param name="systemId">
        /// User-provided application/system name to be used with the user id for logging purposes.
        /// If this is not specified, it will normally default to the name of the executing assembly.
        /// </param>
        /// <exception cref="System.IO.FileNotFoundException">Triggered by Btrieve Error 12 (File Not Found), most likely due to an improper data path configuration.</exception>
        /// <exception cref="System.IO.IOException">Used for generic IO or Btrieve Errors.</exception>
        public PresHistDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ") : base()
        {
            // OpenFile stores its status in _btrStatus, which the switch below and Save both read.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.StatusNoError:
                    break;
                case BtrStatus.StatusFileNotFound:
                    // A missing file gets its own exception type and carries the file name, so
                    // callers can tell a bad data path apart from other open failures.
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    // Every other non-zero status becomes a generic IOException naming the status.
                    // No instance is returned with an unopened file.
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        //-----------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Opens a DAT file using the specified Btrieve Mode.
        /// </summary>
        /// <param name="datFileName">Name of the file.</param>
        /// <param name="accessMode">The Btrieve Access Mode to use when opening the file, Normal or Read-Only.</param>
        /// <param name="cacheTimeout">
        /// Amount of time in seconds that resultset retrieved from the 3rd party database cache are valid for.<br />
        /// If set to -1, then cache expiration is never checked, and resultsets stay in cache until evicted by LRU mechanism.<br />
        /// If set to zero, then the databases default cache timeout setting is used (recommended).
        /// Otherwise, the value specified for cacheTimeot is used.
        /// </param>
        /// <param name="enableTimestamp">if set to <c>true</c> [enable timestamp].</param>
        /// <param name="userId">The user id.</param>
        /// <param name="systemId">
        /// User-provided application/system name to be used with the user id for logging purposes.
        /// If this is not specified, it will normally default to the name of the executing assembly.
        /// </param>
        /// <returns>Integer being the raw Btrieve status value.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            //  Call the base DALC to open the DAT file.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 250, 258, 262, -1, 269, 277, 16, -1);
            // The same status is also kept in _btrStatus. After this call, Save inserts if the
            // open failed and updates if it succeeded.
            return _btrStatus;
        }
        #endregion
        #region "API Functions (wrappers around btrieve calls)"
        #region Non-Multikey Operations
        //-----------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Checks if record exists using match on keyNumber.<br />
        /// If found, then commonObject is updated to reflect data associated with matching record.
        /// </summary>
        /// <param name="commonObject">The PresHist common object.</param>
        /// <param name="keyNumber">The Btrieve Key Number (default = 0).</param>
        /// <returns>True for Success | False for Failure</returns>
        public bool Exists(ref PresHist commonObject, short keyNumber = 0)
        {
            // Same as Get. It has the same side effects: the object is filled on a match, cleared
            // otherwise, and the file position moves.
            return Get(ref commonObject, keyNumber);
        }

        //-----------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Retrieves first record using equal match on keyNumber.<br />
        /// If found, then commonObject is updated to reflect data associated with matching record.
        /// </summary>
        /// <param name="commonObject">The PresHist common object.</param>
        /// <param name="keyNumber">The Btrieve Key Number (default = 0).</param>
        /// <returns>True for Success | False for Failure</returns>
        public bool Get(ref PresHist commonObject, short keyNumber = 0)
        {
            // Any status other than StatusNoError, not only not found, yields false.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.StatusNoError;
        }

        //-----------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Retrieves first record using equal match on keyNumber.<br />
        /// If found, then commonObject is updated to reflect data associated with matching record.
        /// </summary>
        /// <param name="commonObject">The PresHist common object.</param>
        /// <param name="keyNumber">The Btrieve Key Number (default = 0).</param>
        /// <returns>A BtrStatus enumeration value.</returns>
        public BtrStatus GetEqual(ref PresHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetEqual, ref commonObject, keyNumber);
        }        

        //-----------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Retrieves first record using keyNumber.<br />
        /// If found, then commonObject is updated to reflect data associated with matching record.
        /// </summary>
        /// <param name="commonObject">The PresHist common object.</param>
        /// <param name="keyNumber">The Btrieve Key Number (default = 0).</param>
        /// <returns>A BtrStatus enumeration value.</returns>
        public BtrStatus GetFirst(ref PresHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetFirst, ref commonObject, keyNumber);
        }

        //-----------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Retrieves first record using greater than (&gt;) match on keyNumber.<br />
        /// If found, then commonObject is updated to reflect data associated with matching record.
        /// </summary>
        /// <param name="commonObject">The PresHist common object.</param>
        /// <param name="keyNumber">The Btrieve Key Number (default = 0).</param>
        /// <returns>A BtrStatus enumeration value.</returns>
        public BtrStatus GetGreater(ref PresHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetGreater, ref commonObject, keyNumber);
        }

        //-----------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Retrieves first record using great than or equal (&gt;=) match on keyNumber.<br />
        /// If found, then commonObject is updated to reflect data associated with matching record.
        /// </summary>
        /// <param name="commonObject">The PresHist common object.</param>
        /// <param name="keyNumber">The Btrieve Key Number (default = 0).</param>
        /// <returns>A BtrStatus enumeration value.</returns>
        public BtrStatus GetGreaterOrEqual(ref PresHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetGreaterOrEqual, ref commonObject, keyNumber);
        }

        //-----------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Retrieves last record using keyNumber.<br />
        /// If found, then commonObject is updated to reflect data associated with matching record.
        /// </summary>
        /// <param name="commonObject">The PresHist common object.</param>
        /// <param name="keyNumber">The Btrieve Key Number (default = 0).</param>
        /// <returns>A BtrStatus enumeration value.</returns>
        public BtrStatus GetLast(ref PresHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetLast, ref commonObject, keyNumber);
        }

        //-----------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Retrieves first record using less than (&lt;) match on keyNumber.<br />
        /// If found, then commonObject is updated to reflect data associated with matching record.
        /// </summary>
        /// <param name="commonObject">The PresHist common object.</param>
        /// <param name="keyNumber">The Btrieve Key Number (default = 0).</param>
        /// <returns>A BtrStatus enumeration value.</returns>
        public BtrStatus GetLess(ref PresHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetLess, ref commonObject, keyNumber);
        }

        //-----------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Retrieves first record using less than or equal match (&lt;=) on keyNumber.<br />
        /// If found, then commonObject is updated to reflect data associated with matching record.
        /// </summary>
        /// <param name="commonObject">The PresHist common object.</param>
        /// <param name="keyNumber">The Btrieve Key Number (default = 0).</param>
        /// <returns>A BtrStatus enumeration value.</returns>
        public BtrStatus GetLessOrEqual(ref PresHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetLessOrEqual, ref commonObject, keyNumber);
        }

        //-----------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Gets a list of records.
        /// </summary>
        /// <param name="commonObject">The PresHist common object to use to build the criteria, or null to use all records.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>A list of records.</returns>
        /// <exception cref="System.IO.IOException">Generic file I/O error thrown by system.</exception>
        public List<PresHist> GetList(PresHist commonObject, short keyNumber)
        {
            // -1 lists every record in key 0 order and is the only value for which commonObject
            // may be null. Values below -1 are rejected here. Values above 4 are rejected by the
            // default case below, which is reached only when the positioning call finds a record;
            // otherwise an empty list is returned.
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            List<PresHist> returnList = new List<PresHist>();
            bool addToList = true;

            //  Get first record using default RC
            if (keyNumber == -1)
            {
                // Starts at the lowest key 0 value. commonObject is not read on this path.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The caller's record supplies the starting key value, so the scan begins at the
                // first record whose key is greater than or equal to it.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Stops at the first record that fails the filter, not just at end of file. The scan
            // starts at the caller's key value in key order, so matching records are expected to
            // be contiguous. For key 4 this means the given fields must be a leading part of the
            // key: troop, then barracks, then start date.
            while (_btrStatus == BtrStatus.StatusNoError && addToList)
            {
                // This object only holds the current record for the filter test. The list entry is
                // built separately by GetRecordData.
                using (PresHist currentRecord = new PresHist())
                {
                    currentRecord.tRecBuffer = _datFile.Record.ValueRaw;

                    //  Determine if current record should be added to list or not
                    switch (keyNumber)
                    {
                        case (-1):
                        {
                            addToList = true;
                            break;
                        }
                        case (0): // PresNum
                        {
                            // Comparisons ignore surrounding spaces and letter case, so a stored
                            // "ab  " matches a criterion of "AB".
                            addToList = currentRecord.PresNum.Trim().ToUpper() == commonObject.PresNum.Trim().ToUpper();
                            break;
                        }
                        case (1): // SSN
                        {
                            addToList = currentRecord.SSN.Trim().ToUpper() == commonObject.SSN.Trim().ToUpper();
                            break;
                        }
                        case (2): // Active
                        {
                            addToList = currentRecord.Active.Trim().ToUpper() == commonObject.Active.Trim().ToUpper();
                            break;
                        }
                        case (3): // StartDate
                        {
                            addToList = currentRecord.StartDate.Trim().ToUpper() == commonObject.StartDate.Trim().ToUpper();
                            break;
                        }
                        // Troop must always match. Barracks and start date are compared only when
                        // the caller filled them in. Example: troop "A" with a blank barracks and
                        // date lists every record for troop A, then stops at the first record with
                        // another troop.
                        case (4): // Troop Barracks StartDate
                        {
                            //  Troop alone
                            addToList = currentRecord.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper();

                            //  Add Barracks (if specified)
                            if (currentRecord.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Barracks.Trim()))
                            {
                                addToList = false;
                            }

                            //  Add StartDate (if specified)
                            if (currentRecord.StartDate.Trim().ToUpper() != commonObject.StartDate.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.StartDate.Trim()))
                            {
                                addToList = false;
                            }
                            break;
                        }

                        default:
                        {
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                        }
                    }

                    if (addToList)
                    {
                        // Builds a separate object from the current buffer for the list instead of
                        // adding currentRecord.
                        PresHist record = GetRecordData();
                        returnList.Add(record);
                    }

                }

                //  Get next record
                if (keyNumber == -1)
                {
                    // -1 walks key 0, matching the GetFirst(0) that started the scan.
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            // An empty list means nothing matched, including when the first positioning call
            // failed.
            return returnList;    
        }

        //-----------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Retrieves next record using keyNumber to return the next record following the specified common object.
        /// If found, then commonObject is updated to reflect data associated with matching record.
        /// </summary>
        /// <param name="commonObject">The PresHist common object.</param>
        /// <param name="keyNumber">The Btrieve Key Number (default = 0).</param>
        /// <returns>A BtrStatus enumeration value.</returns>
        public BtrStatus GetNext(ref PresHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetNext, ref commonObject, keyNumber);
        }

        //-----------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Retrieves previous record using keyNumber to return the previous record preceding the specified common object.
        /// If found, then commonObject is updated to reflect data associated with matching record.
        /// </summary>
        /// <param name="commonObject">The PresHist common object.</param>
        /// <param name="keyNumber">The Btrieve Key Number (default = 0).</param>
        /// <returns>A BtrStatus enumeration value.</returns>
        public BtrStatus GetPrevious(ref PresHist commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrGetPrevious, ref commonObject, keyNumber);
        }

        //-----------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Retrieves the record associated with the last internal BookMark and associates it with the specified
        /// commonObject object.
        /// If found, then commonObject is updated to reflect data associated with matching record.
        /// </summary>
        /// <param name="commonObject">The PresHist common object.</param>
        /// <returns>A BtrStatus enumeration value.</returns>
        public BtrStatus GoToBookMark(ref PresHist commonObject)
        {
            // Without a bookmark no file call is made, and the caller's object is left unchanged
            // rather than cleared.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.StatusNoError)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed direct read clears the caller's object, as the other get operations
                    // do.
                    commonObject.tClearRec();
                }
                return _btrStatus;
            }
            else
            {
                // The status is still stored, so a following Save treats it as a failed last
                // operation and inserts.
                _btrStatus = BtrStatus.StatusInvalidBookMark;
                return _btrStatus;
            }            
        }

        //-----------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Retrieves first record without regard to any sorting.<br />
        /// If found, then commonObject is updated to reflect data associated with matching record.
        /// </summary>
        /// <param name="commonObject">The PresHist common object.</param>
        /// <returns>A BtrStatus enumeration value.</returns>
        public BtrStatus StepFirst(ref PresHist commonObject)
        {
            // Step operations run in physical order, so no key is used.
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrStepFirst, ref commonObject, 0);
        }

        //-----------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Retrieves last record without regard to any sorting.<br />
        /// If found, then commonObject is updated to reflect data associated with matching record.
        /// </summary>
        /// <param name="commonObject">The PresHist common object.</param>
        /// <returns>A BtrStatus enumeration value.</returns>
        public BtrStatus StepLast(ref PresHist commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrStepLast, ref commonObject, 0);
        }

        //-----------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Retrieves next record without regard to any sorting.<br />
        /// If found, then commonObject is updated to reflect data associated with matching record.
        /// </summary>
        /// <param name="commonObject">The PresHist common object.</param>
        /// <returns>A BtrStatus enumeration value.</returns>
        public BtrStatus StepNext(ref PresHist commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrStepNext, ref commonObject, 0);
        }

        //-----------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Retrieves previous record without regard to any sorting.<br />
        /// If found, then commonObject is updated to reflect data associated with matching record.
        /// </summary>
        /// <param name="commonObject">The PresHist common object.</param>
        /// <returns>A BtrStatus enumeration value.</returns>
        public BtrStatus StepPrevious(ref PresHist commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrStepPrevious, ref commonObject, 0);
        }
        #endregion

        #region New GetOperation
        //-----------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Internal function used to create common object to pass to caller with data associated with current position.
        /// </summary>
        /// <returns>A PresHist object.</returns>
        private PresHist GetRecordData()
        {
            //  Build object from current record
            PresHist currentRecord = new PresHist();
            // Takes the raw buffer of whatever record the file is positioned on at the time of
            // the call.
            currentRecord.tRecBuffer = _datFile.Record.ValueRaw;
            return currentRecord;
        }

        //-----------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Executes the Btrieve operation.
        /// </summary>
        /// <param name="operation">The get operation.</param>
        /// <param name="commonObject">The PresHist object.</param>
        /// <param name="keyNumber">The Btrieve key number.</param>
        /// <returns>A BtrStatus enumeration value.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PresHist commonObject, short keyNumber = 0)
        {
            // The caller's record is loaded into the file buffer before every operation, so the
            // search operations work from the caller's field values.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Only the get and step codes listed here make a file call. Step operations ignore
            // keyNumber.
            switch(operation)
            {
                case (BtrOpCode.BtrGetEqual):
                {
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                }
                case (BtrOpCode.BtrGetFirst):
                {
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                }
                case (BtrOpCode.BtrGetGreater):
                {
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                }
                case (BtrOpCode.BtrGetGreaterOrEqual):
                {
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                }
                case (BtrOpCode.BtrGetLast):
                {
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                }
                case (BtrOpCode.BtrGetLess):
                {
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                }
                case (BtrOpCode.BtrGetLessOrEqual):
                {
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                }
                case (BtrOpCode.BtrGetNext):
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                }
                case (BtrOpCode.BtrGetPrevious):
                {
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                }
                case (BtrOpCode.BtrStepFirst):
                {
                    _btrStatus = _datFile.StepFirst();
                    break;
                }
                case (BtrOpCode.BtrStepLast):
                {
                    _btrStatus = _datFile.StepLast();
                    break;
                }
                case (BtrOpCode.BtrStepNext):
                {
                    _btrStatus = _datFile.StepNext();
                    break;
                }
                case (BtrOpCode.BtrStepPrevious):
                {
                    _btrStatus = _datFile.StepPrevious();
                    break;
                }
            }

            // On any other status, including not found and end of file, the caller's object is
            // cleared rather than left as passed in. A caller walking with GetNext therefore loses
            // the last record's values once the walk ends.
            if (_btrStatus == BtrStatus.StatusNoError)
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
        #region Modification Operations (Can be used with multikey or non-multikey files)
        //-----------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Deletes the specified record (if found).
        /// </summary>
        /// <param name="commonObject">The PresHist common object to use for comparison.</param>
        /// <param name="keyNumber">The Btrieve Key Number to use when checking if record exists before performing delete. (default = 0).</param>
        /// <returns>True for Success | False for Failure.</returns>
        public bool Delete(PresHist commonObject, short keyNumber = 0)
        {
            // Exists overwrites the caller's object with the stored record, or clears it when
            // nothing matches. No delete is attempted unless the lookup succeeds.
            if (Exists(ref commonObject, keyNumber))
            {
                // Runs directly after the lookup, so the lookup is the last operation on the file
                // when the delete is issued.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.StatusNoError)
                {
                    return true;
                }
                return false;
            }
            else
            {
                return false;
            }
        }

        //-----------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Inserts the specified record.
        /// </summary>
        /// <param name="commonObject">The PresHist object to insert.</param>
        /// <returns>A BtrStatus enumeration value.</returns>
        public BtrStatus Insert(ref PresHist commonObject)
        {
            // The caller's values become the record written. The buffer is copied back only on
            // success; on failure the caller's object keeps what it passed in.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.StatusNoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        //-----------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Saves the specified record by either inserting it if it does not exist, or updating it if it does.
        /// </summary>
        /// <param name="commonObject">The PresHist object to save.</param>
        /// <param name="keyNumber">The Btrieve Key Number to use when checking if record exists before performing save (default = 0).</param>
        /// <returns>True for Success | False for Failure</returns>
        public bool InsertOrUpdate(PresHist commonObject, short keyNumber = 0)
        {
            // Copies the caller's values before the lookup. Exists either overwrites commonObject
            // with the stored record or clears it. Without the copy, an update would write back
            // the stored values unchanged, and an insert would write an empty record.
            PresHist tempVar = new PresHist();
            tempVar.tRecBuffer = commonObject.tRecBuffer;
            PresHist tempVar2 = tempVar;
            if (Exists(ref commonObject, keyNumber))
            {
                // Btrieve updates the record at the current position, which the successful Exists
                // call just set on keyNumber.
                return Update(ref tempVar2) == BtrStatus.StatusNoError;
            }
            else
            {
                return Insert(ref tempVar2) == BtrStatus.StatusNoError;
            }
        }

        //-----------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Saves the specified record by either inserting it if it does not exist, or updating it if it does.
        /// For Insert, it will perform a multi-record lock after the insert operation.
        /// </summary>
        /// <param name="commonObject">The PresHist object to save.</param>
        /// <param name="keyNumber">The Btrieve Key Number used for locking (default = 0).</param>
        /// <returns>A BtrStatus enumeration value.</returns>
        /// <remarks>  For this method to behave as expected, no other PresHistDALC instance should have an open DAT file reference to the file being updated.  Otherwise unexpected Btrieve historical errors can occur.</remarks>
        /// <remarks>  SaveAndLockSingle should be used in most situations, and SaveAndLockMulti should only be used when the caller intends to call UnlockMultiRecord within the near-term future.</remarks>
        public BtrStatus SaveAndLockMulti(PresHist commonObject, short keyNumber = 0)
        {
            // Multi lock after an insert; see the remarks for when this is preferred over the
            // single lock.
            return Save(commonObject, keyNumber, BtrOpCode.BtrCombinedInsertOrUpdateAndMultiLock);
        }

        //-----------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Saves the specified record by either inserting it if it does not exist, or updating it if it does.
        /// For Insert, it will perform a single-record lock after the insert operation.
        /// </summary>
        /// <param name="commonObject">The PresHist object to save.</param>
        /// <param name="keyNumber">The Btrieve Key Number used for locking (default = 0).</param>
        /// <returns>A BtrStatus enumeration value.</returns>
        /// <remarks>  For this method to behave as expected, no other PresHistDALC instance should have an open DAT file reference to the file being updated.  Otherwise unexpected Btrieve historical errors can occur.</remarks>
        /// <remarks>  SaveAndLockSingle should be used in most situations, and SaveAndLockMulti should only be used when the caller intends to call UnlockMultiRecord within the near-term future.</remarks>
        public BtrStatus SaveAndLockSingle(PresHist commonObject, short keyNumber = 0)
        {
            // Single lock after an insert; the insert-or-update choice follows the same
            // last-status rule as Save.
            return Save(commonObject, keyNumber, BtrOpCode.BtrCombinedInsertOrUpdateAndSingleLock);
        }

        //-----------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Updates the specified record.
        /// </summary>
        /// <param name="commonObject">The PresHist object to update.</param>
        /// <returns>A BtrStatus enumeration value.</returns>
        public BtrStatus Update(ref PresHist commonObject)
        {
            // The update applies to the record at the file's current position, so a successful get
            // or lock on the intended record must come just before.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.StatusNoError)
            {
                // The buffer is copied back only on success; on failure the caller's object keeps
                // what it passed in.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        //-----------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Saves the specified PresHist object by updating it if the last operation succeeded, or inserting it otherwise.
        /// For insert scenarios it allows the lock type to be specified.
        /// </summary>
        /// <param name="commonObject">The PresHist object to save.</param>
        /// <param name="keyNumber">The Btrieve Key Number used for locking (default = 0).</param>
        /// <param name="lockType">
        /// The type of lock to perform after an insert.<br />
        /// Valid values are BtrOpCode.BtrCombinedInsertOrUpdateAndMultiLock[400], BtrOpCode.BtrCombinedInsertOrUpdateAndSingleLock[200], and -1 to indicate no lock.
        /// </param>
        /// <returns>BtrStatus indicating results of operation.</returns>
        private BtrStatus Save(PresHist commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only -1 (insert without a lock), 200 (single lock) and 400 (multi lock) are
            // accepted. -1 has no case in the switch below, so the insert stays unlocked.
            if ((long)lockType != -1 && (long)lockType != 400 && (long)lockType != 200)
            {
                //  Invalid lockType
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Picks update or insert from the status of whatever operation this instance ran last,
            // not from a fresh lookup. A successful Get or Exists just before makes this an update
            // of the record it found. A failed lookup, or any other failed call, makes this an
            // insert. Another instance with the same file open does not share this status.
            if (_btrStatus == BtrStatus.StatusNoError)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                // Locking happens only after a successful insert; the update branch never locks
                // here. The lock methods store their own status in _btrStatus, so the value
                // returned is then the lock's status. A record locked by another user throws
                // RecordLockedException out of this method.
                if (_btrStatus == BtrStatus.StatusNoError)
                {
                    switch (lockType)
                    {
                        case (BtrOpCode.BtrCombinedInsertOrUpdateAndSingleLock):
                        {
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        }
                        case (BtrOpCode.BtrCombinedInsertOrUpdateAndMultiLock):
                        {
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        }
                    }
                }
            }

            return _btrStatus;
        }
        #endregion
        #region SingleRecord Locking Operations - These also allow the newer versions Save functions to automatically lock.

        //-----------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Retrieves record and locks it until explicitly unlocked (or underlying connection is closed).<br />
        /// If found, then commonObject is updated to reflect data associated with matching record.<br />
        /// </summary>
        /// <param name="commonObject">The PresHist common object to use for matching criteria.</param>
        /// <param name="keyNumber">The Btrieve Key Number.</param>
        /// <returns>True for Success | False for Failure</returns>
        /// <exception cref="RecordLockedException">Record or file is in use and cannot be locked for editing.</exception>
        public bool LockMultiRecord(ref PresHist commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // Unlike the get operations, the buffer is copied back whatever the status, so on
            // failure the caller sees whatever the file buffer holds.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held by someone else is thrown rather than returned. Every other failure
            // comes back as false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.StatusNoError;
        }

        //-----------------------------------------------------------------------------------------------------------
        /// <summary>
        /// Retrieves current record and locks it until the record is updated (or underlying connection is closed).
        /// If found, then commonObject is updated to reflect data associated with matching record.
        /// </summary>
        /// <param name="commonObject">The PresHist common object to use for matching criteria.</param>
        /// <param name="keyNumber">The Btrieve Key Number.</param>
        /// <returns>True for Success | False for Failure</returns>
        /// <exception cref="RecordLockedException">Record or file is in use and cannot be locked for editing.</exception>
        public bool LockSingleRecord(ref PresHist commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held by someone else is thrown rather than returned. Every other failure
            // comes back as false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.StatusNoError;
        }
        #endregion
        #endregion
    }
}
