using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using System;
using System.Collections.Generic;
using System.IO;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    #pragma warning disable 1591

    /// <summary>
    /// Data access layer object/class definition for the INBOX_TSK file.
    /// </summary>
    public class InboxTskDALC : _BaseDALC
    {
        #region Constructors
        /// <summary>
        /// This opens no file, so OpenFile has to be called before any record method.
        /// </summary>
        public InboxTskDALC()
        { }

        /// <summary>
        /// The parameters are in a different order from OpenFile's. The call below passes them in
        /// OpenFile's order, so keep the two lists matched when either changes.
        /// </summary>
        public InboxTskDALC(string datFileName, string userId = " ",
                            bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal,
                            int cacheTimeout = -1, string systemId = " ")
        {
            //
            // Make sure the file can be opened.
            //
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // OpenFile sets _btrStatus, which is read here. Every status other than Ok throws, so
            // an object built with this constructor never exists without an open file.
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    return;

                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }
        #endregion Constructors

        #region Basic File I/O

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
                                  int cacheTimeout = -1,
                                  bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            //
            // Open the file.
            //
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                                  30, 38, 23,
                                  -1, 49, 57,
                                  42, -1);

            // The status is kept in _btrStatus as well as returned, because the constructor's
            // switch reads it from there.
            return _btrStatus;
        }

        #endregion Basic File I/O

        #region SetGetOperations

        /// <summary>
        /// Determines if the record exists or not.
        /// </summary>
        /// <param name="commonObject">CommonObject to use to see if a record can be retrieved.</param>
        /// <param name="keyNumber">Key number to use if file already open.</param>
        /// <returns>True if record is found, false if not.</returns>
        public bool Exists(ref InboxTsk commonObject, short keyNumber = 0)
        {
            //
            // Return the get status
            //
            return Get(ref commonObject, keyNumber);
        }

        #region Single Record Determination Record Retrieval

        /// <summary>
        /// Retrieves the first matching record on the specified index/key.
        /// </summary>
        /// <param name="commonObject">CommonObject to use to retrieve a record.</param>
        /// <param name="keyNumber">Key number to use if file already open.</param>
        /// <returns>True or false reflecting success of the get returning a single record with a status of Ok.</returns>
        public bool Get(ref InboxTsk commonObject, short keyNumber = 0)
        {
            //
            // Retrieve the record.
            //
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
        }

        /// <summary>
        /// Gets an equal record matching the specified keyNumber fields in the 
        /// commonObject from the INBOX_TSK record collection.
        /// </summary>
        /// <param name="commonObject">Record to use to check if it exists.</param>
        /// <param name="keyNumber">Key number to use for retrieval.</param>
        /// <returns>Status of get operation.</returns>
        public BtrStatus GetEqual(ref InboxTsk commonObject, short keyNumber = 0)
        {
            //
            // Perform retrieval operation.
            //
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get first record on keyNumber in the INBOX_TSK record collection.
        /// </summary>
        /// <param name="commonObject">CommonObject to use to store the retrieved record.</param>
        /// <param name="keyNumber">Key number to use for getting the first record.</param>
        /// <returns>Status of get operation.</returns>
        public BtrStatus GetFirst(ref InboxTsk commonObject, short keyNumber = 0)
        {
            //
            // Perform retrieval operation.
            //
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get first record greater than the values in commonObject
        /// on keyNumber in the INBOX_TSK record collection.
        /// </summary>
        /// <param name="commonObject">Record to use to check if it exists.</param>
        /// <param name="keyNumber">Key number to use for retrieval.</param>
        /// <returns>Status of get operation.</returns>
        public BtrStatus GetGreater(ref InboxTsk commonObject, short keyNumber = 0)
        {
            //
            // Perform retrieval operation.
            //
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get first record greater than or equal the values in commonObject
        /// on keyNumber in the INBOX_TSK record collection.
        /// </summary>
        /// <param name="commonObject">Record to use to check if it exists.</param>
        /// <param name="keyNumber">Key number to use for retrieval.</param>
        /// <returns>Status of get operation.</returns>
        public BtrStatus GetGreaterOrEqual(ref InboxTsk commonObject, short keyNumber = 0)
        {
            //
            // Perform retrieval operation.
            //
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get last record on keyNumber in the INBOX_TSK record collection.
        /// </summary>
        /// <param name="commonObject">CommonObject to store the retrieved record.</param>
        /// <param name="keyNumber">Key number to use for getting the last record.</param>
        /// <returns>Status of get operation.</returns>
        public BtrStatus GetLast(ref InboxTsk commonObject, short keyNumber = 0)
        {
            //
            // Perform retrieval operation.
            //
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get first record less than the values in commonObject
        /// on keyNumber in the INBOX_TSK record collection.
        /// </summary>
        /// <param name="commonObject">Record to use to check if it exists.</param>
        /// <param name="keyNumber">Key number to use for retrieval.</param>
        /// <returns>Status of get operation.</returns>
        public BtrStatus GetLess(ref InboxTsk commonObject, short keyNumber = 0)
        {
            //
            // Perform retrieval operation.
            //
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get first record less than or equal the values in commonObject
        /// on keyNumber in the INBOX_TSK record collection.
        /// </summary>
        /// <param name="commonObject">Record to use to check if it exists.</param>
        /// <param name="keyNumber">Key number to use for retrieval.</param>
        /// <returns>Status of get operation.</returns>
        public BtrStatus GetLessOrEqual(ref InboxTsk commonObject, short keyNumber = 0)
        {
            //
            // Perform retrieval operation.
            //
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        #endregion Single Record Determination Record Retrieval

        #region Multiple Record Retrieval

        /// <summary>
        /// Loads a list of records based on the keys defined in the commObject 
        /// for the defined keyNumber.
        /// </summary>
        /// <param name="commonObject">CommonObject to use as the basis for retrieving records.</param>
        /// <param name="keyNumber">Key number to use.  If -1 then the entire file
        /// will be returned.</param>
        /// <returns>List of matching records.</returns>
        public List<InboxTsk> GetList(InboxTsk commonObject, short keyNumber)
        {
            //
            // Ensure the keyNumber is valid before continueing.
            //
            if (keyNumber < -1)
            {
                // Values below -1 are rejected here. Values above 3 are caught only by the switch
                // default, and only if a record is found.
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            //
            // Create the list that will be returned.
            //
            List<InboxTsk> recordCollection = new List<InboxTsk>();

            //
            // Set the record filter.
            //
            var keepRecord = true;

            // keepRecord starts true and turns false at the first record that fails the filter,
            // and the loop then ends. Each keyed scan therefore returns one unbroken run of
            // records from the GetGreaterOrEqual position onward. Key -1 reads every record in key
            // 0 order with no filter.
            if (keyNumber == -1)
            {
                // With no search values, GetFirst on key 0 starts from the first record in key 0
                // order.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                //
                // Ensure the commonObject is valid before continueing.
                //
                if (commonObject == null)
                {
                    // Only keyed scans read commonObject, so a null one is accepted for keyNumber
                    // -1.
                    throw new ArgumentNullException("commonObject");
                }

                //
                // Set the 'Current' record to the commonObject values.
                //
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                // commonObject's buffer supplies the search values, so GetGreaterOrEqual positions
                // on the first record whose keyNumber key is at or after them. The filters below
                // then decide where the run ends.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Ok)
            {
                using (InboxTsk currentRecordInCollection = new InboxTsk())
                {
                    // This object is filled only so its fields can be read for the comparisons.
                    // The record added to the list comes from GetRecordData.
                    currentRecordInCollection.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            //
                            // Grab all records.
                            //
                            recordCollection.Add(GetRecordData());
                            break;

                        #region EmployeeID

                        case 0:
                            // Both sides are trimmed and upper-cased before comparing, so "ab12 "
                            // matches "AB12". Here EmployeeID is the whole filter: the first
                            // record for another employee ends the scan.
                            if (currentRecordInCollection.EmployeeID.Trim().ToUpper() == commonObject.EmployeeID.Trim().ToUpper()) // If matches on building key part, add it to the collection.
                            {
                                recordCollection.Add(GetRecordData());
                            }
                            else
                            {
                                keepRecord = false;
                            }
                            break;

                        #endregion EmployeeID

                        #region Unique

                        // Key 1 filters on EmployeeID, then KindOfTask, then TaskID. A filter
                        // field that is empty or only spaces matches any value. For example, with
                        // KindOfTask "  " and TaskID "T1", only EmployeeID and TaskID are
                        // compared.
                        case 1:
                            if (currentRecordInCollection.EmployeeID.Trim().ToUpper() == commonObject.EmployeeID.Trim().ToUpper()) // If matches on building key part, add it to the collection.
                            {
                                //
                                // Get the current record KIND_OF_TASK and compare, ignoring blank values.
                                //
                                if ((currentRecordInCollection.KindOfTask.Trim().ToUpper() != commonObject.KindOfTask.Trim().ToUpper()) && 
                                    (string.IsNullOrEmpty(commonObject.KindOfTask.Trim()) == false))
                                {
                                    keepRecord = false;
                                    // This break leaves only the switch, not the while loop.
                                    // keepRecord is now false, so the loop still calls GetNext and
                                    // then stops. The scan ends at the first record whose
                                    // KindOfTask differs from a non-blank filter, and records
                                    // after it are not examined.
                                    break;
                                }

                                //
                                // Get the current record TASK_ID and compare, ignoring blank values.
                                //
                                if ((currentRecordInCollection.TaskID.Trim().ToUpper() != commonObject.TaskID.Trim().ToUpper()) && 
                                    (string.IsNullOrEmpty(commonObject.TaskID.Trim()) == false))
                                {
                                    keepRecord = false;
                                    break;
                                }

                                recordCollection.Add(GetRecordData());
                            }
                            else
                            {
                                keepRecord = false;
                            }
                            break;

                        #endregion Unique

                        #region EmployeeNewness

                        // Key 2 filters on EmployeeID and then NewYN. A blank NewYN returns every
                        // record from the start position until the employee changes.
                        case 2:
                            if (currentRecordInCollection.EmployeeID.Trim().ToUpper() == commonObject.EmployeeID.Trim().ToUpper()) // If matches on building key part, add it to the collection.
                            {
                                //
                                // Get the current record NEW_YN and compare, ignoring blank values.
                                //
                                if ((currentRecordInCollection.NewYN.Trim().ToUpper() != commonObject.NewYN.Trim().ToUpper()) && 
                                    (string.IsNullOrEmpty(commonObject.NewYN.Trim()) == false))
                                {
                                    keepRecord = false;
                                    break;
                                }

                                recordCollection.Add(GetRecordData());
                            }
                            else
                            {
                                keepRecord = false;
                            }
                            break;

                        #endregion EmployeeNewness

                        #region TaskType

                        // Key 3 leads with KindOfTask, not EmployeeID, and EmployeeID is never
                        // compared, so tasks of that kind are returned for all employees.
                        // KindOfTask has no blank check here: a blank KindOfTask in commonObject
                        // matches only records whose KindOfTask is blank after trimming.
                        case 3:
                            if (currentRecordInCollection.KindOfTask.Trim().ToUpper() == commonObject.KindOfTask.Trim().ToUpper()) // If matches on building key part, add it to the collection.
                            {
                                //
                                // Get the current record TASK_ID and compare, ignoring blank values.
                                //
                                if ((currentRecordInCollection.TaskID.Trim().ToUpper() != commonObject.TaskID.Trim().ToUpper()) && 
                                    (string.IsNullOrEmpty(commonObject.TaskID.Trim()) == false))
                                {
                                    keepRecord = false;
                                    break;
                                }

                                recordCollection.Add(GetRecordData());
                            }
                            else
                            {
                                keepRecord = false;
                            }
                            break;

                        #endregion TaskType

                        default:
                            // This is reached only after a record has been read. A keyNumber above
                            // 3 whose GetGreaterOrEqual fails returns an empty list instead of
                            // throwing.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                //
                // Always ensure we're reading GetNext from last call position.
                //
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    // GetNext must use the same key that positioned the scan; otherwise records
                    // come in another order and the filters end the run in the wrong place. Key -1
                    // maps to key 0 because that scan began with GetFirst(0).
                    _btrStatus = _datFile.GetNext(keyNumber);
                }

                //
                // Exit if GetNext failed or if the record no longer matches the requested key values.
                //
                if ((_btrStatus != BtrStatus.Ok) || (keepRecord == false))
                {
                    // GetNext has already run when keepRecord is checked. After a mismatch, the
                    // file is positioned one record past the first non-matching record, and
                    // _btrStatus holds that GetNext's status rather than reflecting the mismatch.
                    break;
                }
            }

            // The list is empty when the first read fails or its record does not match. End of
            // file raises no exception.
            return recordCollection;
        }

        #endregion Multiple Record Retrieval

        #region Ancilary Record Retrieval Operations

        /// <summary>
        /// Gets the next record in the sequential ordering of the current index.
        /// </summary>
        /// <param name="commonObject">CommonObject to place the retrieved record.</param>
        /// <param name="keyNumber">Key number to use to perform the operation.</param>
        /// <returns>Status of get operation.</returns>
        public BtrStatus GetNext(ref InboxTsk commonObject, short keyNumber = 0)
        {
            //
            // Perform retrieval operation.
            //
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the previous record in the sequential ordering of the current index.
        /// </summary>
        /// <param name="commonObject">CommonObject to place the retrieved record.</param>
        /// <param name="keyNumber">Key number to use to perform the operation.</param>
        /// <returns>Status of get operation.</returns>
        public BtrStatus GetPrevious(ref InboxTsk commonObject, short keyNumber = 0)
        {
            //
            // Perform retrieval operation.
            //
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the record of database that last identified by the bookmark control
        /// </summary>
        /// <param name="commonObject">CommonObject to place the retrieved record.</param>
        /// <returns>Status of get operation.</returns>
        public BtrStatus GoToBookMark(ref InboxTsk commonObject)
        {
            //
            // If we have a bookmark go to it, return the status and get the current object values.
            //
            if (_datFile.BookmarkIsSet)
            {
                // This reads the record at the saved position using the key saved with the
                // bookmark.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.Ok)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // The object is cleared rather than left with stale values, the same as in the
                    // get methods.
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }

            //
            // Return the last get status.
            //
            _btrStatus = BtrStatus.NoBookmark;
            // No file call is made and commonObject is left as it was; only the returned status
            // reports the missing bookmark.
            return _btrStatus;
        }

        /// <summary>
        /// Gets the first record in the sequential ordering of the index.
        /// </summary>
        /// <param name="commonObject">CommonObject to place the retrieved record.</param>
        /// <returns>Status of get operation.</returns>
        public BtrStatus StepFirst(ref InboxTsk commonObject)
        {
            //
            // Perform retrieval operation.
            //
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Gets the last record in the sequential ordering of the index.
        /// </summary>
        /// <param name="commonObject">CommonObject to place the retrieved record.</param>
        /// <returns>Status of get operation.</returns>
        public BtrStatus StepLast(ref InboxTsk commonObject)
        {
            //
            // Perform retrieval operation.
            //
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Gets the next record in the sequential ordering of the index.
        /// </summary>
        /// <param name="commonObject">CommonObject to place the retrieved record.</param>
        /// <returns>Status of get operation.</returns>
        public BtrStatus StepNext(ref InboxTsk commonObject)
        {
            //
            // Perform retrieval operation.
            //
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Gets the previous record in the sequential ordering of the index.
        /// </summary>
        /// <param name="commonObject">CommonObject to place the retrieved record.</param>
        /// <returns>Status of get operation.</returns>
        public BtrStatus StepPrevious(ref InboxTsk commonObject)
        {
            //
            // Perform retrieval operation.
            //
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #endregion Ancilary Record Retrieval Operations

        #region Private Methods

        /// <summary>
        /// Creates a fully loaded CommonObject for the collection.
        /// </summary>
        /// <returns>New fully loaded InboxTsk object with values from the file.</returns>
        private InboxTsk GetRecordData()
        {
            InboxTsk recordData = new InboxTsk();
            // This takes the buffer of whatever record the last file call read, so it has to
            // run before the scan moves on with GetNext.
            recordData.tRecBuffer = _datFile.Record.ValueRaw;
            return recordData;
        }

        /// <summary>
        /// Executes the btrieve operation and transfers the data for the specified keyNumber/commonObject to/from the commonObject.
        /// </summary>
        /// <param name="operation">Operation to perform.</param>
        /// <param name="commonObject">CommonObject to use for record operation.</param>
        /// <param name="keyNumber">defaults to '0'. Specifies the index to use in locating the data record.</param>
        /// <returns>Status from operation.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation,ref InboxTsk commonObject, 
            short keyNumber = 0)
        {
            //
            // Set the 'Current' record to the commonObject values.
            //
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // commonObject's buffer has already been loaded as the current record, and the Equal,
            // Greater and Less searches take their key values from it. Each public wrapper needs a
            // case here. An opcode without one makes no file call, and the previous operation's
            // status then decides whether commonObject is filled or cleared.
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

            //
            // Set the common object with the current values from the file if we didn't encounter a problem.
            //
            if (_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // Any failure, including not found and end of file, clears the caller's object, so
                // search values placed in it are lost. Get, Exists, Delete and InsertOrUpdate all
                // pass through here.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        #endregion Private Methods

        #endregion SetGetOperations

        #region Delete

        /// <summary>
        /// Deletes the CommonObject from the INBOX_TSK record collection.  If the record doesn't exist,
        /// it will return false automatically.
        /// <remarks>In order for this method to work, the DatFile must be setup to allow locks and access data 
        /// exclusively. The DatFile.CaptureLockedRecords must also be set to true to retrieve the lock rejects for processing.
        /// </remarks>
        /// </summary>
        /// <param name="commonObject">CommonObject to use to delete a record.</param>
        /// <param name="keyNumber">Optional. Specifies the index number to use in locating the record to delete. 
        /// NOTE: Specifying a key number does not affect the delete operation, but the <br/> <i>
        /// GetLastDatStatus()</i> call will provide a clear indication of the specific error that occurred when identifying the record to modify.</param>
        /// <returns>True or false reflecting success of the delete.</returns>
        public bool Delete(InboxTsk commonObject, short keyNumber = 0)
        {
            //
            // Make sure the record exists.
            //
            bool recordExists = Exists(ref commonObject, keyNumber);

            //
            // Now see if the record exists, and if it does, delete it.
            //
            if (recordExists)
            {
                //
                // Perform delete operation.
                //
                _btrStatus = DeleteLast();

                //
                // Return the status reflective of the delete operation.
                //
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
                // Not found also returns false. _btrStatus then holds the GetEqual status, which
                // tells it apart from a failed DeleteLast. Either way, Exists has already
                // overwritten or cleared commonObject.
                return false;
            }
        }

        #endregion Delete

        #region Insert

        /// <summary>
        /// Inserts a new data set in the CommonObject into the INBOX_TSK record collection.
        /// </summary>
        /// <param name="commonObject">CommonObject to use to write a record.</param>
        /// <returns>Btrieve statusCode reflecting success of the write operation.  Typically you'll only 
        /// check for '0' which is success.  A '5' denotes a duplicate key on a non-duplicate index.
        /// You will also receive a status code if you're using a record-locking file format but do not
        /// wrap your calls to the WriteRecord method in a transaction. Please see the the white paper <i>Using the Insert method"</i> for proper
        /// insert reference for all file types and <i>lock reject reference</i> for proper record locking with Insert calls.</returns>
        public BtrStatus Insert(ref InboxTsk commonObject)
        {
            //
            // Assign the commonObject values to the 'current' record.
            //
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            //
            // Perform an record write.
            //
            _btrStatus = _datFile.InsertRecord();

            //
            // Update the ref'd commonObject with the current values on a successful write operation.
            //
            if (_btrStatus == BtrStatus.Ok)
            {
                // On failure commonObject keeps the caller's values instead of being cleared as in
                // the get methods, so the same object can be passed again.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        #endregion Insert

        #region InsertOrUpdate

        /// <summary>
        /// Inserts a new record into the INBOX_TSK record collection if it does not exist;
        /// otherwise, an update is performed using the CommonObject field values..
        /// </summary>
        /// <param name="commonObject">CommonObject to use to write/update a record.</param>
        /// <param name="keyNumber">Optional. Specifies the index number to use in locating the record to delete. 
        /// NOTE: Specifying a key number does not affect the delete operation, but the <br/> <i>
        /// GetLastDatStatus()</i> call will provide a clear indication of the specific error that occurred when identifying the record to modify.</param>
        /// <returns>True or false reflecting success of the write/update.</returns>
        public bool InsertOrUpdate(InboxTsk commonObject, short keyNumber = 0)
        {
            //
            // Clone the commonObject.
            //
            InboxTsk cloneCommonObject = new InboxTsk();
            // Exists below takes commonObject by ref and, through ExecuteBtrieveGetOperation,
            // overwrites its buffer with the record read from the file, or clears it when none is
            // found. The caller's object is changed the same way. The caller's values are
            // therefore taken into cloneCommonObject first, and that object is what Update or
            // Insert writes. Update works on the record Exists positioned on, so no other file
            // call may come between the two.
            cloneCommonObject.tRecBuffer = commonObject.tRecBuffer;

            // 
            // If the record exists, update it; otherwise, write it. 
            //
            if (Exists(ref commonObject,keyNumber))
                return (Update(ref cloneCommonObject) == BtrStatus.Ok);
            else
                return (Insert(ref cloneCommonObject) == BtrStatus.Ok);
        }

        #endregion InsertOrUpdate

        #region Save

        /// <summary>
        /// Saves data in the commonObject to file.  First checks if a duplicate exists, and if it does, 
        /// performs an update; otherwise, a write is performed.
        /// </summary>
        /// <param name="commonObject">CommonObject to use to write/update a record.</param>
        /// <param name="keyNumber">Optional. Specifies the index number to use in locating the record to delete. 
        /// NOTE: Specifying a key number does not affect the delete operation, but the <br/> <i>
        /// GetLastDatStatus()</i> call will provide a clear indication of the specific error that occurred when identifying the record to modify.</param>
        /// <returns>Btrieve statusCode reflecting success of the write operation.  Typically you'll only 
        /// check for '0' which is success.  A '5' denotes a duplicate key on a non-duplicate index.
        /// You will also receive a status code if you're using a record-locking file format but do not
        /// wrap your calls to the WriteRecord method in a transaction. Please see the the white paper <i>Using the Insert method"</i> for proper
        /// insert reference for all file types and <i>lock reject reference</i> for proper record locking with Insert calls.</returns>
        public BtrStatus SaveAndLockMulti(InboxTsk commonObject, short keyNumber = 0)
        {
            //
            // Attempt the save.
            //
            return Save(commonObject, keyNumber, BtrOpCode.LockMultiRecord);
        }

        /// <summary>
        /// Saves data in the commonObject to file.  First checks if a duplicate exists, and if it does, 
        /// performs an update; otherwise, a write is performed.
        /// </summary>
        /// <param name="commonObject">CommonObject to use to write/update a record.</param>
        /// <param name="keyNumber">Optional. Specifies the index number to use in locating the record to delete. 
        /// NOTE: Specifying a key number does not affect the delete operation, but the <br/> <i>
        /// GetLastDatStatus()</i> call will provide a clear indication of the specific error that occurred when identifying the record to modify.</param>
        /// <returns>Btrieve statusCode reflecting success of the write operation.  Typically you'll only 
        /// check for '0' which is success.  A '5' denotes a duplicate key on a non-duplicate index.
        /// You will also receive a status code if you're using a record-locking file format but do not
        /// wrap your calls to the WriteRecord method in a transaction. Please see the the white paper <i>Using the Insert method"</i> for proper
        /// insert reference for all file types and <i>lock reject reference</i> for proper record locking with Insert calls.</returns>
        public BtrStatus SaveAndLockSingle(InboxTsk commonObject, short keyNumber = 0)
        {
            //
            // Attempt the save. 
            //
            return Save(commonObject, keyNumber, BtrOpCode.LockSingleRecord);
        }

        #endregion Save

        #region Update

        /// <summary>
        /// Updates the current record with the values of the specified CommonObject in the INBOX_TSK record collection.
        /// Update does a check that the primary index field values match the record on file.  If they do not match indicating InvalidChange, the Record buffer will be updated to match
        /// the current record values on file.  This is to ensure a follow up on Update will not encounter a InvalidChange error. 
        /// NOTE:* It is recommended that the data returned from the server be immediately saved to a CommonObject and the required changes be made on the 
        /// CommonObject - not the Record buffer like it was in previous versions of the product.
        /// <remarks>In order for this method to work, the DatFile must be setup to allow locks and access data 
        /// exclusively. The DatFile.CaptureLockedRecords must also be set to true to retrieve the lock rejects for processing.
        /// </remarks>
        /// </summary>
        /// <param name="commonObject">CommonObject to use to update a record.</param>
        /// <returns>Btrieve statusCode reflecting success of the operation.  Specific error codes to
        /// check for Invalid change (44), Duplicate Key (5), or Invalid Object Record Length (81).</returns>
        public BtrStatus Update(ref InboxTsk commonObject)
        {
            //
            // Assign the commonObject values to the 'current' record.
            //
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            //
            // Perform an record update, ignoring the current index if it's not a FlexRecord layout (-1).
            //
            _btrStatus = _datFile.UpdateRecord(-1);

            //
            // Update the ref'd commonObject with the current values on a successful write operation.
            //
            if (_btrStatus == BtrStatus.Ok)
            {
                // As with Insert, a failed update leaves commonObject holding the caller's values.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        #endregion Update

        #region Private Methods

        /// <summary>
        /// Provides common database save operation to the class methods.
        /// </summary>
        /// <param name="commonObject">CommonObject to perform the save operation for.</param>
        /// <param name="keyNumber">Key number to use to check it record exists.  When file is opened exclusively operation will retrieve first unlocked record with matching key number index values.</param>
        /// <param name="lockType">Operation to perform to lock the record if it needs to be saved/added.  Valid values are LockSingleRecord or 
        /// LockMultiRecord</param>
        private BtrStatus Save(InboxTsk commonObject, short keyNumber = 0,
                                 BtrOpCode lockType = BtrOpCode.Invalid)
        {
            //
            // Ensure we have expected lock type.
            //
            if ((lockType != BtrOpCode.Invalid) &&
                (lockType != BtrOpCode.LockSingleRecord) &&
                (lockType != BtrOpCode.LockMultiRecord))
            {
                // Invalid is accepted and means save with no lock. Any other opcode is refused
                // before the file is touched.
                throw new ArgumentOutOfRangeException("lockType");
            }

            //
            // Assign the commonObject values to the 'current' work record.
            //
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            //
            // If the current status is Ok, then we locked the record and can simply update it.  This is done because
            // CheckExists leaves the record lock intact if it can be locked and the record is found.
            //
            if (_btrStatus == BtrStatus.Ok)
            {
                // Save does no lookup of its own. The choice rests on _btrStatus as left by the
                // previous call on this instance. When it is Ok, the record at the current file
                // position is updated with commonObject's values; otherwise a new record is
                // inserted. Run a get or lock on the same record just before Save, with no other
                // file call in between. This update path makes no lock call.
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            //
            // Otherwise, we didn't find the record and need to write it out to the database file.
            //
            else
            {
                _btrStatus = _datFile.InsertRecord();

                //
                // Lock the newly written record on a successful write operation.
                //
                if (_btrStatus == BtrStatus.Ok)
                {
                    //
                    // Lock the record because the file is opened exclusive, non-multiple records can only be viewed at any given time.
                    //
                    switch (lockType)
                    {
                        // The lock call replaces the insert status in _btrStatus, so Save returns
                        // the lock's status even though the insert already succeeded. A
                        // RecordLockedException thrown from here leaves the inserted record in the
                        // file. With lockType Invalid, neither case matches and the insert status
                        // is returned with no lock taken.
                        case BtrOpCode.LockSingleRecord:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.LockMultiRecord:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        #endregion Private Methods

        #region Record Locking

        /// <summary>
        /// Locks the current record in the file.  As long as the update parameter is false the current
        /// lock will be held by the server/fileDAO until the FlushCurrentUpdate() method is called.
        /// </summary>
        /// <param name="commonObject">CommonObject to lock on the server with the specified keyNumber indexed unique fields.</param>
        /// <param name="keyNumber">Specifies the index to use in locating the data record.</param>
        /// <returns>True or false value reflecting success of the lock.</returns>
        /// <exception cref="QuaveVik.ZALVERO.Common.DataAccess.RecordLockedException">Thrown when the record is locked.  Inspection of GetLastDatStatus() will reflect the actual Btrieve Status Code.</exception>
        public bool LockMultiRecord(ref InboxTsk commonObject, short keyNumber)
        {
            //
            // Assign the commonObject values to the 'current' record.
            //
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            //
            // Lock the record and update the ref'd commonObject so it can be used for further operations.
            //
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whether or not the lock succeeded; a failed lock is not
            // cleared the way a failed get is.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            //
            // If the record was locked, or the file was already opened and _btrStatus would
            // be AccLocked.
            //
            if (RecordWasLocked)
            {
                //
                // Throw an exception.
                //
                string msg = @"Record or file is in use and cannot be locked for editing.";
                // This throws only when RecordWasLocked is true. Any other failure returns false,
                // with the status left in _btrStatus. The exception carries no status code, so
                // read it from _btrStatus.
                throw new RecordLockedException(msg, "", "", 0);
            }

            return (_btrStatus == BtrStatus.Ok);
        }

        /// <summary>
        /// Locks the current record in the file.  As long as the update parameter is false the current
        /// lock will be held by the server/fileDAO until the FlushCurrentUpdate() method is called.
        /// </summary>
        /// <param name="commonObject">CommonObject to lock on the server with the specified keyNumber indexed unique fields.</param>
        /// <param name="keyNumber">Specifies the index to use in locating the data record.</param>
        /// <returns>True or false value reflecting success of the lock.</returns>
        /// <exception cref="QuaveVik.ZALVERO.Common.DataAccess.RecordLockedException">Thrown when the record is locked.  Inspection of GetLastDatStatus() will reflect the actual Btrieve Status Code.</exception>
        public bool LockSingleRecord(ref InboxTsk commonObject, short keyNumber)
        {
            //
            // Assign the commonObject values to the 'current' record.
            //
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            //
            // Lock the record and update the ref'd commonObject so it can be used for further operations.
            //
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // The buffer is copied back whether or not the lock succeeded, as in LockMultiRecord.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            //
            // If the record was locked, or the file was already opened and _btrStatus would
            // be AccLocked.
            //
            if (RecordWasLocked)
            {
                //
                // Throw an exception.
                //
                string msg = @"Record or file is in use and cannot be locked for editing.";
                // This throws only when RecordWasLocked is true. Other failures return false, with
                // the status in _btrStatus.
                throw new RecordLockedException(msg, "", "", 0);
            }

            return (_btrStatus == BtrStatus.Ok);
        }
        #endregion Record Locking
    }
    #pragma warning restore 1591
}
