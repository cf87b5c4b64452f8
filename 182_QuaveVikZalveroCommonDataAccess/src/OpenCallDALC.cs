using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access layer component that handles all interaction between the application and the data layer for vwOpenCalls
    /// </summary>
    // ReSharper disable InconsistentNaming
    public class OpenCallDALC : _BaseDALC
    // ReSharper restore InconsistentNaming
    {
        #region Constructors

        /// <summary>
        /// Creates an instance of the openCallDALC class.
        /// </summary>
        public OpenCallDALC()
        {
        }

        /// <summary>
        /// Creates an instance of the openCallDALC class.
        /// </summary>
        /// <param name="datFileName">Name of the DAT file to open.</param>
        /// <param name="userId">User ID of the current user, if any</param>
        /// <param name="enableTimestamp">Enables the timestamp column for the transaction log of pervasive databases version 8.5 and up</param>
        /// <param name="accessMode">Indicates the DAT file access mode that should be used to open the file. This value is ignored if datFileName is set to an empty string.</param>
        /// <param name="cacheTimeout">Indicates the number of seconds to wait while attempting to open the file before throwing an error.</param>
        /// <param name="systemId">ID of the client system, if any</param>
        public OpenCallDALC(string datFileName, string userId = " ",
                            bool enableTimestamp = true,
                            BtrFileMode accessMode = BtrFileMode.Normal,
                            int cacheTimeout = -1, string systemId = " ")
            : base()
        {
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // Only a clean open lets construction finish. A missing file and every other status
            // throw, so a constructed instance always has its file open.
            switch (_btrStatus)
            {
                case BtrStatus.StatusNoError:
                    // proceed ...
                    break;
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    // The raw status is put in the message because the exception type alone does
                    // not say why the open failed.
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
                                                    _btrStatus + "'");
            }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Opens the data file specified in the constructor.  Throws an exception if the file
        /// cannot be opened.  Call CheckLastStatus() to check the status of the operation.
        /// </summary>
        /// <param name="datFileName">Name of the DAT file to open.</param>
        /// <param name="accessMode">Indicates the DAT file access mode that should be used to open the file. This value is ignored if datFileName is set to an empty string.</param>
        /// <param name="cacheTimeout">Indicates the number of seconds to wait while attempting to open the file before throwing an error.</param>
        /// <param name="enableTimestamp">Enables the timestamp column for the transaction log of pervasive databases version 8.5 and up</param>
        /// <param name="userId">ID of the current user, if any</param>
        /// <param name="systemId">ID of the client system, if any</param>
        /// <returns>Returns a BtrStatus type to indicate the outcome of the method.  Can be BtrStatus.StatusNoError, or
        /// BtrStatus.FileNotFound.  All other unexpected status returns throw an exception.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
                                 int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ",
                                 string systemId = " ")
        {
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1,
                                       -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Checks to see if a record exists in the database for the current values in the specified oc_common object.
        /// </summary>
        /// <param name="commonObject">oCommon object with data loaded to be used to search for existing database entry</param>
        /// <param name="keyNumber">An configured index key number</param>
        /// <returns>True if the record exists, false if it does not</returns>
        public bool Exists(ref OpenCall commonObject, short keyNumber = 0)
        {
            // This is not a read-only check. Like every get here, it replaces commonObject's
            // buffer with the found record or clears it when nothing matches.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a record from the database given the oCommon data in the oc_common object
        /// and the key number to use to retrieve the data.  Key number defaults to 0 (primary Index)
        /// </summary>
        /// <param name="commonObject">oCommon object with data loaded to be used to retrieve data</param>
        /// <param name="keyNumber">An configured index key number</param>
        /// <returns>True if the get operation was successful, false if the operation was not successful
        /// or if the record could not be found.</returns>
        public bool Get(ref OpenCall commonObject, short keyNumber = 0)
        {
            // Not-found and every other failure both give false. The exact status stays in
            // _btrStatus.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.StatusNoError);
        }

        /// <summary>
        /// Performs a GetEqual operation against the DAT file.  The results of the operation can be checked
        /// using the CheckLastStatus method.
        /// </summary>
        /// <param name="commonObject">oCommon object with data loaded to be matched in the DAT file.</param>
        /// <param name="keyNumber">An configured index key number</param>
        public BtrStatus GetEqual(ref OpenCall commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a GetFirst operation against the DAT file.  The results of the operation can be checked
        /// using the CheckLastStatus method.
        /// </summary>
        /// <param name="commonObject">oCommon object with data loaded to be matched in the DAT file.</param>
        /// <param name="keyNumber">An configured index key number</param>
        public BtrStatus GetFirst(ref OpenCall commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a GetGreater operation against the DAT file.  The results of the operation can be checked
        /// using the CheckLastStatus method.
        /// </summary>
        /// <param name="commonObject">oCommon object with data loaded to be matched in the DAT file.</param>
        /// <param name="keyNumber">An configured index key number</param>
        public BtrStatus GetGreater(ref OpenCall commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a GetGreaterOrEqual operation against the DAT file.  The results of the operation can be checked
        /// using the CheckLastStatus method.
        /// </summary>
        /// <param name="commonObject">oCommon object with data loaded to be matched in the DAT file.</param>
        /// <param name="keyNumber">An configured index key number</param>
        public BtrStatus GetGreaterOrEqual(ref OpenCall commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a GetLast operation against the DAT file.  The results of the operation can be checked
        /// using the CheckLastStatus method.
        /// </summary>
        /// <param name="commonObject">oCommon object with data loaded to be matched in the DAT file.</param>
        /// <param name="keyNumber">An configured index key number</param>
        public BtrStatus GetLast(ref OpenCall commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a GetLess operation against the DAT file.  The results of the operation can be checked
        /// using the CheckLastStatus method.
        /// </summary>
        /// <param name="commonObject">oCommon object with data loaded to be matched in the DAT file.</param>
        /// <param name="keyNumber">An configured index key number</param>
        public BtrStatus GetLess(ref OpenCall commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a GetLessOrEqual operation against the DAT file.  The results of the operation can be checked
        /// using the CheckLastStatus method.
        /// </summary>
        /// <param name="commonObject">oCommon object with data loaded to be matched in the DAT file.</param>
        /// <param name="keyNumber">An configured index key number</param>
        public BtrStatus GetLessOrEqual(ref OpenCall commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a list of records from the database given the oCommon data in the oc_common object
        /// and the key number to use to retrieve the data.
        /// </summary>
        /// <param name="commonObject">oCommon object with data loaded to be used to retrieve data</param>
        /// <param name="keyNumber">An configured index key number.  Specify -1 for no sort</param>
        /// <returns>A list with all of the records is returned.
        /// </returns>
        public List<OpenCall> GetList(OpenCall commonObject, short keyNumber)
        {
            // -1 means no sort, so it is the only negative value allowed.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<OpenCall> callList = new List<OpenCall>();
            bool keepGoing = true;

            // --- prepare to get the first record from the datastore based on the search criteria
            if (keyNumber == -1)
            {
                // With -1 the search object is never read, so it may be null on this path.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // The key values for the starting position come from the search object's buffer.
                // Reading greater-or-equal starts at the first record whose key is at or after
                // them, and the filter below then decides where to stop.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // --- cycle through the datastore getting more records and adding them to the list, until exhausted
            while (((_btrStatus == BtrStatus.StatusNoError) && (keepGoing)))
            {
                // This copy is used only to compare fields against the search criteria. The object
                // added to the list is built separately from the same buffer.
                using (OpenCall tempCommon = new OpenCall())
                {
                    tempCommon.tRecBuffer = _datFile.Record.ValueRaw;  // there isn't a good way to make this copy without creating the object
                    switch (keyNumber)
                    {
                        // With -1 every record is returned in key 0 order, and the search object
                        // is not consulted at all.
                        case -1:
                            // --- no sort, record the new record, SEARCH CRITERIA NOT APPLIED ON THIS CALL!
                            callList.Add(GetRecordData());
                            break;
                        // Key 0 orders records by troop, then barracks, then call, so the scan
                        // ends at the first troop mismatch. A blank barracks or call number in the
                        // search object matches any value. Every comparison ignores case and
                        // surrounding spaces.
                        case 0:
                            // --- sort was supplied, check to see if the search criteria still applies
                            // --- CAD Db returns records by troop, barracks, then call / PCFD combined...
                            // --- but unit IDs can be longer than 8 characters.  If this occurs, a call and a unit ID can 
                            // --- share the same slot between barracks and call.  ie. if this exists:TILE01CAD 0007103733
                            // --- BarracksID is CAD only....
                            if (tempCommon.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
                            {
                                // --- Matching Barracks                      
                                if (tempCommon.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.Barracks.Trim()))
                                {
                                    // This break only leaves the switch. The loop then ends
                                    // through keepGoing after the next read at the bottom.
                                    keepGoing = false; // --- a different barracks than search criteria....should stop
                                    break;
                                }

                                // --- check callnumber
                                if (tempCommon.CallNum.Trim().ToUpper() != commonObject.CallNum.Trim().ToUpper() &&
                                    !string.IsNullOrEmpty(commonObject.CallNum.Trim()))
                                {
                                    // A non-blank call number must match exactly. As with
                                    // barracks, the first mismatch ends the scan instead of
                                    // skipping the record.
                                    keepGoing = false; // --- a different call number than search criteria....should stop
                                    break;
                                }

                                callList.Add(GetRecordData());
                            }
                            else
                            {
                                keepGoing = false;
                            }
                            break;
                        // Key numbers above 0 pass the range check above, but they only throw here
                        // once a record has been read. If the first read fails, an empty list is
                        // returned with no exception.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // This runs even after keepGoing has been set to false. One extra read therefore
                // always follows the last accepted record, and _btrStatus on return reflects that
                // read, not the record that ended the scan.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            // The list is empty when the first read fails. End of file and a read error both
            // simply end the loop, so the caller can tell them apart only through the last status.
            return callList;
        }

        /// <summary>
        /// Performs a GetNext operation against the DAT file.  The results of the operation can be checked
        /// using the CheckLastStatus method.
        /// </summary>
        /// <param name="commonObject">oCommon object with data loaded to be matched in the DAT file.</param>
        /// <param name="keyNumber">An configured index key number</param>
        public BtrStatus GetNext(ref OpenCall commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a GetPrevious operation against the DAT file.  The results of the operation can be checked
        /// using the CheckLastStatus method.
        /// </summary>
        /// <param name="commonObject">oCommon object with data loaded to be matched in the DAT file.</param>
        /// <param name="keyNumber">An configured index key number</param>
        public BtrStatus GetPrevious(ref OpenCall commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Performs a GetDirect operation by BookMark against the DAT file.
        /// The results of the operation can be checked using the CheckLastStatus method.
        /// </summary>
        public BtrStatus GoToBookMark(ref OpenCall commonObject)
        {
            // With no bookmark set, the caller's object is left exactly as passed, not cleared.
            // That differs from a failed GetDirect below, which clears it.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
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
            _btrStatus = BtrStatus.PositionNotSet;
            return _btrStatus;
        }

        /// <summary>
        /// Performs a StepFirst operation against the DAT file.  The results of the operation can be checked
        /// using the CheckLastStatus method.
        /// </summary>
        /// <param name="commonObject">oCommon object with data loaded to be matched in the DAT file.</param>
        public BtrStatus StepFirst(ref OpenCall commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Performs a StepLast operation against the DAT file.  The results of the operation can be checked
        /// using the CheckLastStatus method.
        /// </summary>
        /// <param name="commonObject">oCommon object with data loaded to be matched in the DAT file.</param>
        public BtrStatus StepLast(ref OpenCall commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Performs a StepNext operation against the DAT file.  The results of the operation can be checked
        /// using the CheckLastStatus method.
        /// </summary>
        /// <param name="commonObject">oCommon object with data loaded to be matched in the DAT file.</param>
        public BtrStatus StepNext(ref OpenCall commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Performs a StepPrevious operation against the DAT file.  The results of the operation can be checked
        /// using the CheckLastStatus method.
        /// </summary>
        /// <param name="commonObject">oCommon object with data loaded to be matched in the DAT file.</param>
        public BtrStatus StepPrevious(ref OpenCall commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #endregion

        #region private methods

        private OpenCall GetRecordData()
        {
            var newCall = new OpenCall();
            newCall.tRecBuffer = _datFile.Record.ValueRaw;
            return newCall;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref OpenCall commonObject, short keyNumber = 0)
        {
            // Key-based reads take their key values from the record buffer, so the caller's data
            // must be loaded before the operation.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // An opcode with no case here makes no file call. The copy-or-clear step below then
            // follows the status left by the previous operation.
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
                // Step operations move in the file's physical order and take no key, so the
                // keyNumber argument has no effect for them.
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

            // On any failure the caller's object is cleared, so it never keeps stale values from
            // before the call.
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

        #region update methods

        /// <summary>
        /// Executes a delete operation for the specified record.
        /// </summary>
        /// <param name="commonObject">oCommon object with data loaded to be delete</param>
        /// <param name="keyNumber">An configured index key number</param>
        public bool Delete(OpenCall commonObject, short keyNumber = 0)
        {
            // When no record matches, nothing is deleted and false is returned. Either way
            // commonObject now holds the looked-up record or has been cleared.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast(); // no need to use the keyNumber since we just did a retrieve to make certain it existed
                if (_btrStatus == BtrStatus.StatusNoError)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Inserts a record into the database given the oCommon data in the oc_common object.
        /// ** NOTE: This method should only to be called for NEW records.  If you are saving
        /// existing data, call the Update method.
        /// </summary>
        /// <param name="commonObject">oCommon object with data loaded to be inserted</param>
        /// <returns>Result of the insert operation.</returns>
        public BtrStatus Insert(ref OpenCall commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.StatusNoError)
            {
                // On success the caller's object is refreshed from the buffer as the file left it.
                // On failure it keeps the values it was passed.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Insert or update the current record if it does not exist already
        /// </summary>
        /// <param name="keyNumber">Key number for record to query upon.</param>
        public bool InsertOrUpdate(OpenCall commonObject, short keyNumber = 0)
        {
            // Exists runs on a copy, because it overwrites the buffer of the object it is given
            // with the stored record, or clears it when nothing matches. The insert or update
            // below must write the caller's original values.
            OpenCall myCommon = new OpenCall();
            myCommon.tRecBuffer = commonObject.tRecBuffer;
            
            if (Exists(ref myCommon, keyNumber))
            { 
                // Update writes over the record the Exists lookup just positioned on, so the
                // lookup and this write must use the same key.
                return (Update(ref commonObject) == BtrStatus.StatusNoError);
            }
            return (Insert(ref commonObject) == BtrStatus.StatusNoError);
        }

        /// <summary>
        /// If the record does not currently exist, it will be inserted and the appropriate row(s) locked,
        /// otherwise the existing record is updated, but only if it can be locked or the rows in a multi-record file can be locked.
        /// If the record (in a single record file) is in use and cannot be locked a RecordLockedException is thrown.
        /// In the case of a multi-record file, a RecordLockedException is thrown if any of the matching rows are in use. 
        /// If any other error occurs the relevant status is returned.  If the record was updated or inserted BtrStatus.StatusNoError is returned.
        /// </summary>
        /// <param name="keyNumber"> Key number for record to query upon.</param>
        public BtrStatus SaveAndLockMulti(OpenCall commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetEqualAndLockMultiple);
        }

        /// <summary>
        /// If the record does not currently exist, it will be inserted and locked,
        /// otherwise the existing record is updated, but only if it can be locked.
        /// If the record is in use and cannot be locked, a RecordLockedException is thrown.
        /// If any other error occurs the relevant status is returned.  If the record was updated or inserted BtrStatus.StatusNoError is returned.
        /// </summary>
        /// <param name="keyNumber"> Key number for record to query upon.</param>
        public BtrStatus SaveAndLockSingle(OpenCall commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetEqualAndLockSingle);
        }

        /// <summary>
        /// Updates a record in the database given the oCommon data in the oc_common object.
        /// ** NOTE: This method should only be called for EXISTING records.  If you are inserting
        /// new data, call the Insert method.
        /// </summary>
        /// <param name="commonObject">oCommon object with data loaded to be updated</param>
        /// <returns>Result of the update operation.</returns>
        public BtrStatus Update(ref OpenCall commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.StatusNoError)
            {
                // On success the caller's object is refreshed from the buffer as the file left it.
                // On failure it keeps the values it was passed.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Performs the work to actually save the record so we don't have to duplicate it in
        /// both the SaveAndLockSingle and SaveAndLockMulti methods above.
        /// </summary>
        /// <param name="keyNumber">Key number used to query against the specified object. Defaults to 0</param>
        /// <param name="lockType">Indicates type of lock to apply.</param>
        private BtrStatus Save(OpenCall commonObject, 
                                   short keyNumber = 0, 
                                   BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None and the two get-equal-and-lock opcodes are accepted. Any other value
            // throws before the file is touched.
            if (lockType != BtrOpCode.None &&
                lockType != BtrOpCode.GetEqualAndLockSingle && lockType != BtrOpCode.GetEqualAndLockMultiple)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Whether this saves by update or by insert depends only on the _btrStatus left by the
            // previous operation on this instance; no lookup is made here. So a successful earlier
            // read or write leads to an update, and any earlier failure, including a not-found,
            // leads to an insert.
            if (_btrStatus == BtrStatus.StatusNoError)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                // The lock is taken only after a successful insert. The update path above never
                // locks, and with lockType None the inserted record is left unlocked.
                if (_btrStatus == BtrStatus.StatusNoError)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.GetEqualAndLockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.GetEqualAndLockMultiple:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }                    
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// Locks the specified multi-row record. If the rows are already locked by another process then it throws an exception.
        /// </summary>
        /// <param name="keyNumber"> Key number of for record to lock</param>
        public bool LockMultiRecord(ref OpenCall commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the outcome, unlike the get operations, which
            // clear the caller's object on failure.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // Only a record held elsewhere raises an exception. Any other failed status comes back
            // as false, and the detail stays in _btrStatus.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            return (_btrStatus == BtrStatus.StatusNoError);
        }

        /// <summary>
        /// Locks the specified single-row record (feature not available in MS Dataflex). If the rows are already locked by another process then it throws an exception.
        /// </summary>
        /// <param name="keyNumber"> Key number of for record to lock</param>
        public bool LockSingleRecord(ref OpenCall commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // The buffer is copied back whatever the outcome, unlike the get operations, which
            // clear the caller's object on failure.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // Only a record held elsewhere raises an exception. Any other failed status comes back
            // as false, and the detail stays in _btrStatus.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }
            return (_btrStatus == BtrStatus.StatusNoError);
        }

        #endregion update methods
    }
}
