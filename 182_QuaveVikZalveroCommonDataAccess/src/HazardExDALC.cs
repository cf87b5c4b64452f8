using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class HazardExDALC : _BaseDALC
    {

        #region --- constructor ---
        /// <summary>
        /// Basic constructor for hazard extended data file.
        /// </summary>
        /// <remarks>New connection mechanism allows this to remain empty.</remarks>
        public HazardExDALC() { }
        /// <summary>
        /// Initialized with open file parameter.
        /// </summary>
        /// <param name="datFileName">The data file to be opened.</param>
        /// <param name="userId">The current user for record locking</param>
        /// <param name="enableTimestamp">Should a time stamp be performed on the record</param>
        /// <param name="accessMode">Which file access mode should we use. Not used.</param>
        /// <param name="cacheTimeout">How long to keep the file open in case there is a need. (-1 is no cache).</param>
        /// <param name="systemId">Which system are we opening this file for ( to be used later for database connection strings ).</param>
        public HazardExDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.BtrReadOnly, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // A missing file is reported as FileNotFoundException so callers can handle it on its
            // own. Every other failure becomes an IOException carrying the Btrieve status.
            switch (_btrStatus)
            {
                case BtrStatus.Noerror:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }
        #endregion



        #region --- _BaseDALC Public Members ---
        /// <summary>
        /// Opens the specified `data` file.
        /// </summary>
        /// <remarks>Btrieve does not have to be initialized.</remarks>
        /// <param name="datFileName">The data file to open.</param>
        /// <param name="accessMode">Place holder for read/write access mode, not currently used.</param>
        /// <param name="cacheTimeout">How long in seconds should the file stay open if not used.</param>
        /// <param name="enableTimestamp">Should the file update time stamp info in the record when updating and inserting records.</param>
        /// <param name="userId">The user that has opened the file.</param>
        /// <param name="systemId">Which system is this file opened for, response, mobile, etc.  Should be 8 character max</param>
        /// <returns>The Open/Close statement.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.BtrReadOnly, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is kept in _btrStatus as well as returned. The constructor and later
            // calls, Save in particular, read it from there.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 41, 49, 53, -1, 60, 68, 72, -1);
            return _btrStatus;
        }
        #region --- read record methods ---
        /// <summary>
        /// Calls <see cref="HazardExDALC.Get"/>
        /// </summary>
        /// <param name="commonObject"> </param>
        /// <param name="keyNumber"> </param>
        /// <returns>True if the exact record was found, otherwise false</returns>
        /// <seealso cref="HazardExDALC.Get"/>
        public bool Exists(ref HazardEx commonObject, short keyNumber = 0)
        {
            // This is a read, not a simple check. On a hit commonObject is overwritten with the
            // stored record and becomes current, and on a miss it is cleared.
            return Get(ref commonObject, keyNumber);
        }
        /// <summary>
        /// Store a record, LockType == <see cref="BtrOpCode.InsertOrReplace"></see>
        /// </summary>
        /// <param name="commonObject">The data class of the record to insert</param>
        /// <param name="keyNumber">the key number of the index to search. ( -1 means no index used ).</param>
        /// <returns><see cref="BtrStatus">BtrStatus</see>.<see cref="BtrStatus.Noerror">Noerror</see> if successful, otherwise the error <see cref="BtrStatus">BtrStatus</see></returns>	
        public BtrStatus SaveAndLockSingle(HazardEx commonObject, short keyNumber = 0)
        {
            // A new record is locked with a single-record lock after the insert. An existing
            // record is updated without one.
            return Save(commonObject, keyNumber, BtrOpCode.InsertOrReplace);
        }

        /// <summary>
        /// Store a record, LockType == <see cref="BtrOpCode.InsertOrReplaceMulti"></see>
        /// </summary>
        /// <param name="commonObject">The data class of the record to insert</param>
        /// <param name="keyNumber">the key number of the index to search. ( -1 means no index used ).</param>
        /// <returns><see cref="BtrStatus">BtrStatus</see>.<see cref="BtrStatus.Noerror">Noerror</see> if successful, otherwise the error <see cref="BtrStatus">BtrStatus</see></returns>	
        public BtrStatus SaveAndLockMulti(HazardEx commonObject, short keyNumber = 0)
        {
            // A new record is locked with a multiple-record lock after the insert. An existing
            // record is updated without one.
            return Save(commonObject, keyNumber, BtrOpCode.InsertOrReplaceMulti);
        }

        /// <summary>
        /// Gets the first record in the data file corresponding to the given index <see cref="short">short</see>.
        /// </summary>
        /// <param name="commonObject">The data object used to retrieve the record.  The record is retrieved IF the object's internal record exactly matches the key given.</param>
        /// <param name="keyNumber">The key (i.e. index) to use to retrieve the record.</param>
        /// <returns>True if a record was found based on the object's internal data, otherwise false</returns>
        public bool Get(ref HazardEx commonObject, short keyNumber = 0)
        {
            BtrStatus tempStatus = GetEqual(ref commonObject, keyNumber);
            // Any status other than Noerror gives false, so an I/O error cannot be told apart from
            // a missing record here. Check _btrStatus or call GetEqual when the reason matters.
            return tempStatus == BtrStatus.Noerror;
        }
        /// <summary>
        /// Gets the first record in the data file corresponding to the given index <see cref="short">short</see>.
        /// </summary>
        /// <param name="commonObject">The data object used to retrieve the record.  The record is retrieved IF the object's internal record exactly matches the key given.</param>
        /// <param name="keyNumber">The key (i.e. index) to use to retrieve the record.</param>
        /// <returns><b>IF</b> <see cref="BtrStatus">BtrStatus</see>.<see cref="BtrStatus.Noerror">Noerror</see> is returned, the exact record was found (based on key), otherwise the error value</returns>	
        public BtrStatus GetEqual(ref HazardEx commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Gets the first record in the data file corresponding to the given index <see cref="short">short</see>.
        /// </summary>
        /// <param name="commonObject">The data object used to retrieve the record.</param>
        /// <param name="keyNumber">The key (i.e. index) to use to retrieve the record.</param>
        /// <returns><see cref="BtrStatus">BtrStatus</see>.<see cref="BtrStatus.Noerror">Noerror</see> is returned IF there is a first record in the database</returns>	
        public BtrStatus GetFirst(ref HazardEx commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Gets the record in the data file corresponding to the given index <see cref="short">short</see>.
        /// </summary>
        /// <param name="commonObject">The data object used to retrieve the record.  The record is retrieved IF the object's internal record exactly matches the key given.</param>
        /// <param name="keyNumber">The key (i.e. index) to use to retrieve the record.</param>
        /// <returns><b>IF</b> <see cref="BtrStatus">BtrStatus</see>.<see cref="BtrStatus.Noerror">Noerror</see> is returned, A valid record was found (based on external data object), otherwise <see cref="BtrStatus">BtrStatus</see>.<see cref="BtrStatus.EOF">EOF</see></returns>	
        public BtrStatus GetGreater(ref HazardEx commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Gets the record that has the index key greater then or equal to the one given.
        /// </summary>
        /// <param name="commonObject">The data object used to retrieve the record.  The object's internal record must exactly (greater or equal) match the one in the data file</param>
        /// <param name="keyNumber">The key (i.e. index) to use to retrieve the record.</param>
        /// <returns><see cref="BtrStatus">BtrStatus</see>.<see cref="BtrStatus.Noerror">Noerror</see> is returned IF there is a record <b>GREATER THEN OR EQUAL TO</b> the object's record</returns>	
        public BtrStatus GetGreaterOrEqual(ref HazardEx commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Gets the last record in the data file corresponding to the given index <see cref="short">short</see>.
        /// </summary>
        /// <param name="commonObject">The data object used to retrieve the record.</param>
        /// <param name="keyNumber">The key (i.e. index) to use to retrieve the record.</param>
        /// <returns><see cref="BtrStatus">BtrStatus</see>.<see cref="BtrStatus.Noerror">Noerror</see> is returned IF there is a last record in the database</returns>	
        public BtrStatus GetLast(ref HazardEx commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Gets the record that has the index key less then the one given.
        /// </summary>
        /// <param name="commonObject">The data object used to retrieve the record.  The object's internal record must be LESS then the record in the data file</param>
        /// <param name="keyNumber">The key (i.e. index) to use to retrieve the record.</param>
        /// <returns><see cref="BtrStatus">BtrStatus</see>.<see cref="BtrStatus.Noerror">Noerror</see> is returned IF there is a record <b>LESS THEN</b> the object's record</returns>	
        public BtrStatus GetLess(ref HazardEx commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Gets the record that has the index key less then or equal to the one given.
        /// </summary>
        /// <param name="commonObject">The data object used to retrieve the record.  The object's internal record must be LESS THEN OR EQUAL TO the record in the data file</param>
        /// <param name="keyNumber">The key (i.e. index) to use to retrieve the record.</param>
        /// <returns><see cref="BtrStatus">BtrStatus</see>.<see cref="BtrStatus.Noerror">Noerror</see> is returned IF there is a record <b>LESS THEN OR EQUAL TO</b> the object's record</returns>	
        public BtrStatus GetLessOrEqual(ref HazardEx commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a record list based on the given object's internal record.
        /// </summary>
        /// <param name="commonObject">The data object used to retrieve the record list.</param>
        /// <param name="keyNumber">The key (i.e. index) to use to retrieve the record list.</param>
        /// <returns>A <see cref="List{}">List</see> of <see cref="HazardEx">HazardEx.</see> that match the given data object</returns>	
        public List<HazardEx> GetList(HazardEx commonObject, short keyNumber)
        {
            // -1 means an unkeyed scan of the whole file. Anything lower is rejected before any
            // file access.
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException(@"keyNumber");

            List<HazardEx> returnList = new List<HazardEx>();
            bool isValidRecord = true;

            // Key -1 reads the whole file with the unkeyed GetFirst and GetNext. No filtering is
            // done and commonObject is never read, so it may be null here.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                // Keyed scans need the object for both the start position and the match filters.
                if (commonObject == null)
                    throw new ArgumentNullException(@"commonObject");

                // The caller's key values are loaded into the buffer so that GetGreaterOrEqual
                // starts at the first record at or after them. The loop below then decides where
                // the run of matches ends.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Matching records are collected only while they come one after another in key order.
            // The first record that fails a filter ends the whole scan rather than being skipped.
            // For example, with Jur "A" and StreetName "MAIN", a record on "ELM" stops the list
            // even if later records on "MAIN" follow it.
            while (_btrStatus == BtrStatus.Noerror && isValidRecord)
            {
                using (HazardEx dataClass = new HazardEx())
                {
                    // This copy is used only to compare fields against the caller's filter values.
                    // The list gets its own object from GetRecordData.
                    dataClass.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            returnList.Add(GetRecordData());
                            break;
                        case 0:
                            // Jur must always match, after trimming and ignoring case. Each street
                            // field below filters only when the caller filled it in, so a blank
                            // StreetNum matches every number within the jurisdiction.
                            if (dataClass.Jur.Trim().ToUpper() == commonObject.Jur.Trim().ToUpper())
                            {
                                if ((dataClass.StreetNum.Trim().ToUpper() != commonObject.StreetNum.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.StreetNum.Trim())))
                                {
                                    isValidRecord = false;
                                    // This break leaves only the switch, not the while loop. The
                                    // scan ends because isValidRecord is now false. GetNext below
                                    // still runs once more, so the file position ends one record
                                    // past the first mismatch.
                                    break;
                                }
                                if ((dataClass.StreetName.Trim().ToUpper() != commonObject.StreetName.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.StreetName.Trim())))
                                {
                                    isValidRecord = false;
                                    break;
                                }
                                if ((dataClass.StreetSuf.Trim().ToUpper() != commonObject.StreetSuf.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.StreetSuf.Trim())))
                                {
                                    isValidRecord = false;
                                    break;
                                }
                                if ((dataClass.StreetPreDir.Trim().ToUpper() != commonObject.StreetPreDir.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.StreetPreDir.Trim())))
                                {
                                    isValidRecord = false;
                                    break;
                                }
                                if ((dataClass.StreetPostDir.Trim().ToUpper() != commonObject.StreetPostDir.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.StreetPostDir.Trim())))
                                {
                                    isValidRecord = false;
                                    break;
                                }
                                returnList.Add(GetRecordData());
                            }
                            else
                            {
                                isValidRecord = false;
                            }
                            break;
                        case 1:
                            // ModifiedDate must match, after trimming and ignoring case.
                            // ModifiedTime narrows the match only when the caller gave one, so a
                            // blank time lists every record from that date.
                            if (dataClass.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                if ((dataClass.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.ModifiedTime.Trim())))
                                {
                                    isValidRecord = false;
                                    break;
                                }
                                returnList.Add(GetRecordData());
                            }
                            else
                            {
                                isValidRecord = false;
                            }
                            break;
                        // Key numbers above 1 are rejected only here, once a record has been read.
                        // If the positioning call finds nothing, the method returns an empty list
                        // without throwing.
                        default:
                            throw new ArgumentException(@"Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                // The unkeyed scan must continue with the unkeyed GetNext, and a keyed scan with
                // the same key it started on, or the order changes partway through.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            return returnList;
        }

        /// <summary>
        /// Gets the next record in the data file corresponding to the given index <see cref="short">short</see>.
        /// </summary>
        /// <param name="commonObject">The data object used to retrieve the record.  The next record in the data file to the one in the object corresponding to the given key <see cref="short">short</see>.</param>
        /// <param name="keyNumber">The key (i.e. index) to use to retrieve the record.</param>
        /// <returns><b>IF</b> <see cref="BtrStatus">BtrStatus</see>.<see cref="BtrStatus.Noerror">Noerror</see> is returned, A valid record was found, otherwise the error <see cref="BtrStatus">BtrStatus</see></returns>	
        public BtrStatus GetNext(ref HazardEx commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the previous record in the data file corresponding to the given index <see cref="short">short</see>.
        /// </summary>
        /// <param name="commonObject">The data object used to retrieve the record.  The preceding record in the data file to the one in the object corresponding to the given key.</param>
        /// <param name="keyNumber">The key (i.e. index) to use to retrieve the record.</param>
        /// <returns><b>IF</b> <see cref="BtrStatus">BtrStatus</see>.<see cref="BtrStatus.Noerror">Noerror</see> is returned, A valid record was found, otherwise the error <see cref="BtrStatus">BtrStatus</see></returns>	
        public BtrStatus GetPrevious(ref HazardEx commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a record using the 4 Byte BTRV tell() location data and places it into this object
        /// </summary>
        /// <remarks> There must be a prior call to the tel() Btrieve function </remarks>
        /// <param name="commonObject"><see cref="QuaveVik.Zalvero.Common.Objects">QuaveVik.Zalvero.Common.Objects</see>.<see cref="HazardEx">HazardEx</see> - Where to place the retrieved record</param>
        /// <returns>_btrStatus == <see cref="BtrStatus">BtrStatus</see>.<see cref="BtrStatus.Noerror">Noerror</see> The data has been retrieved, else an error has occurred.</returns>
        public BtrStatus GoToBookMark(ref HazardEx commonObject)
        {
            // Without a bookmark, no read is attempted and commonObject is left untouched.
            // IndexIsNeededButNotSpecified is returned so the caller can tell this case apart from
            // a failed read.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                switch (_btrStatus)
                {
                    case BtrStatus.Noerror:
                        commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                        break;
                    default:
                        // A failed direct read clears the object, the same as the keyed reads do.
                        commonObject.tClearRec();
                        break;
                }
            }
            else
            {
                _btrStatus = BtrStatus.IndexIsNeededButNotSpecified;
            }
            return _btrStatus;
        }
        /// <summary>
        /// Steps to the first valid record in the database
        /// </summary>
        /// <param name="commonObject">Where to store the record read</param>
        /// <returns>The <see cref="BtrStatus"></see> of the operation</returns>
        public BtrStatus StepFirst(ref HazardEx commonObject)
        {
            // Step operations follow physical record order and ignore any key, so 0 is passed only
            // to fill the parameter.
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrStepFirst, ref commonObject, 0);
        }
        /// <summary>
        /// Steps to the last valid record in the database
        /// </summary>
        /// <param name="commonObject">Where to store the record read</param>
        /// <returns>The <see cref="BtrStatus"></see> of the operation</returns>
        public BtrStatus StepLast(ref HazardEx commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrStepLast, ref commonObject, 0); ;
        }
        /// <summary>
        /// Steps to the next valid record in the database based on the last call to a valid record function
        /// </summary>
        /// <param name="commonObject">Where to store the record read</param>
        /// <returns>The <see cref="BtrStatus"></see> of the operation</returns>
        public BtrStatus StepNext(ref HazardEx commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrStepNext, ref commonObject, 0);
        }
        /// <summary>
        /// Steps to the previous valid record in the database based on the last call to a valid record function
        /// </summary>
        /// <param name="commonObject">Where to store the record read</param>
        /// <returns>The <see cref="BtrStatus"></see> of the operation</returns>
        public BtrStatus StepPrevious(ref HazardEx commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.BtrStepPrevious, ref commonObject, 0);
        }
        #endregion --- read record methods ---

        /// <summary>
        /// Extracts the record data from the currently loaded Btrieve file
        /// </summary>
        /// <returns>HazardEx object filled with the record values</returns>
        private HazardEx GetRecordData()
        {
            // The new object takes its record from the file's current buffer, so it must be called
            // right after a successful read.
            HazardEx returnData = new HazardEx();
            returnData.tRecBuffer = _datFile.Record.ValueRaw;
            return returnData;
        }
        /// <summary>
        /// Private method to reduce the amount of duplicate code in the Get public methods.
        /// </summary>
        /// <param name="operation">Which Btrieve operation do we want to execute.</param>
        /// <param name="commonObject">The record of the common object.</param>
        /// <param name="keyNumber">Which key are we using to get the record.</param>
        /// <returns><see cref="BtrStatus">BtrStatus</see>.<see cref="BtrStatus.Noerror">Noerror</see> is returned, A valid record was found, otherwise the error <see cref="BtrStatus">BtrStatus</see></returns>	
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref HazardEx commonObject, short keyNumber = 0)
        {
            // Keyed operations read their search values from the record buffer, so the caller's
            // record must be loaded before the call. The step operations do not use it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // An operation not listed here leaves _btrStatus as it was. The result switch below
            // then acts on the status of the previous call.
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
                case BtrOpCode.BtrStepFirst:
                    _btrStatus = _datFile.StepFirst();
                    break;
                case BtrOpCode.BtrStepLast:
                    _btrStatus = _datFile.StepLast();
                    break;
                case BtrOpCode.BtrStepNext:
                    _btrStatus = _datFile.StepNext();
                    break;
                case BtrOpCode.BtrStepPrevious:
                    _btrStatus = _datFile.StepPrevious();
                    break;
            }
            // Any status other than Noerror clears commonObject, including end of file and not
            // found. The caller's search values are lost after a failed read.
            switch (_btrStatus)
            {
                case BtrStatus.Noerror:
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                    break;
                default:
                    commonObject.tClearRec();
                    break;
            }
            return _btrStatus;
        }

        #region --- write record methods ---
        /// <summary>
        /// Deletes the record from the data file.  Data class is assumed to contain record to delete based on the key
        /// </summary>
        /// <param name="commonObject">Data class is assumed to contain the exact record to delete based on the given key</param>
        /// <param name="keyNumber">Defines which key (i.e. index) to use to find the record to delete</param>
        /// <returns><see langword="true"/> if the record was found and deleted, otherwise <see langword="false"/></returns>
        public bool Delete(HazardEx commonObject, short keyNumber = 0)
        {
            // Exists goes through GetEqual, which both checks the key and makes the found record
            // current, so DeleteLast removes that record. On a miss, the caller's object is
            // cleared by the failed read.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Noerror)
                {
                    return true;
                }
                // The record was found but the delete failed. _btrStatus holds the reason.
                return false;
            }
            return false;
        }
        /// <summary>
        /// Inserts a record in the data file corresponding to the specified object
        /// </summary>
        /// <param name="commonObject"><see cref="QuaveVik.Zalvero.Common.Objects">QuaveVik.Zalvero.Common.Objects</see>.<see cref="HazardEx">HazardEx</see> object that holds the record to insert.</param>		
        /// <returns><see cref="BtrStatus">BtrStatus</see>.<see cref="BtrStatus.Noerror">Noerror</see> is returned upon successful insert</returns>
        public BtrStatus Insert(ref HazardEx commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            // The record is copied back only on success, so it picks up any values the file layer
            // wrote, such as the time stamp when enabled. On failure the caller keeps the values
            // it tried to insert.
            if (_btrStatus == BtrStatus.Noerror)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
        /// <summary>
        /// Updates the record if it exists, otherwise inserts it, in the data file corresponding to the specified object
        /// </summary>
        /// <param name="commonObject"><see cref="QuaveVik.Zalvero.Common.Objects">QuaveVik.Zalvero.Common.Objects</see>.<see cref="HazardEx">HazardEx</see> object that holds the record to insert</param>
        /// <param name="keyNumber">the key number of the index to search. ( -1 means no index used ).</param>
        /// <returns><see langword="true"/> if the record was save successfully, otherwise <see langword="false"/></returns>
        public bool InsertOrUpdate(HazardEx commonObject, short keyNumber = 0)
        {
            // The caller's buffer is taken into tempObject before the lookup. Exists replaces
            // commonObject's buffer with the stored record on a hit and clears it on a miss.
            // Without this step, the values written would be the stored record or an empty one.
            HazardEx tempObject = new HazardEx();
            tempObject.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                // Update writes to the current record, which the successful Exists call has just
                // positioned on.
                return Update(ref tempObject) == BtrStatus.Noerror;
            }
            return Insert(ref tempObject) == BtrStatus.Noerror;
        }
        /// <summary>
        /// Actual method for save routines, this is where the Insert/Replace (and possibly locking) happens
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException"/>
        /// <param name="commonObject"><see cref="QuaveVik.Zalvero.Common.Objects">QuaveVik.Zalvero.Common.Objects</see>.<see cref="HazardEx">HazardEx</see> object that holds the record to insert.</param>		
        /// <param name="keyNumber">the key number of the index to search. ( -1 means no index used ).</param>
        /// <param name="lockType">the type of lock desired.  Only support 200 (Insert/Replace and lock single) and 400 (Insert/Replace and lock multi)</param>
        /// <returns><see cref="BtrStatus">BtrStatus</see>.<see cref="BtrStatus.Noerror">Noerror</see> if successful, otherwise the error <see cref="BtrStatus">BtrStatus</see></returns>	
        private BtrStatus Save(HazardEx commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Unknown)
        {
            // Unknown is accepted, and then the record is inserted or updated with no lock taken.
            // Any other opcode is rejected before the record buffer is touched.
            if (lockType != BtrOpCode.Unknown &&
                lockType != BtrOpCode.InsertOrReplace &&
                lockType != BtrOpCode.InsertOrReplaceMulti)
                throw new ArgumentOutOfRangeException(@"lockType");
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Save picks update or insert from the status left by whatever call ran before it, not
            // from a lookup of its own. After a successful read the current record is replaced.
            // After any failure, such as a GetEqual that found nothing, a new record is inserted.
            // Callers should position with a Get call first, or the choice rests on an unrelated
            // earlier status.
            if (_btrStatus == BtrStatus.Noerror)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                // Only the insert branch locks the record. An update is written without locking.
                // Because the lock methods reassign _btrStatus, a successful insert returns the
                // lock's status rather than the insert's.
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Noerror)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.InsertOrReplace:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.InsertOrReplaceMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }
        /// <summary>
        /// Updates the 'current' record in the currently loaded btrieve file from the specified object
        /// </summary>
        /// <param name="commonObject"><see cref="QuaveVik.Zalvero.Common.Objects">QuaveVik.Zalvero.Common.Objects</see>.<see cref="HazardEx">HazardEx</see> object that holds the record to update</param>
        /// <returns><see cref="BtrStatus">BtrStatus</see>.<see cref="BtrStatus.Noerror">Noerror</see> is returned upon successful update</returns>
        public BtrStatus Update(ref HazardEx commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            // The record is copied back only on success, so it picks up any values written during
            // the update. On failure the caller's object is unchanged.
            if (_btrStatus == BtrStatus.Noerror)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
        #endregion --- write record methods ---

        #region --- locking methods ---
        /// <summary>
        /// Locks the 'current' record in the data file and extracts that object in the calling AppObject
        /// </summary>
        /// <remarks>Uses the given object to look for the record and then locks the 'current' record</remarks>
        /// <param name="commonObject"><see cref="QuaveVik.Zalvero.Common.Objects">QuaveVik.Zalvero.Common.Objects</see>.<see cref="HazardEx">HazardEx</see> object that holds the record to update</param>
        /// <param name="keyNumber">Which key to use to retrieve the 'current' record from the data file</param>
        /// <returns><see langword="true"/> if the _btrStatus == <see cref="QuaveVik.Zalvero.Common.Enumerations">QuaveVik.Zalvero.Common.Enumerations</see>.<see cref="BtrStatus">BtrStatus</see>.<see cref="BtrStatus.Noerror">Noerror</see>, otherwise <see langword="false"/></returns>
        public bool LockMultiRecord(ref HazardEx commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so on failure the object holds
            // whatever the file layer left in the record.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // When RecordWasLocked reports true, an exception is thrown rather than false being
            // returned. Callers must catch RecordLockedException to handle contention.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            return _btrStatus == BtrStatus.Noerror;
        }
        /// <summary>
        /// Locks the 'current' record in the data file and extracts that object in the calling AppObject
        /// </summary>
        /// <remarks>Uses the given object to look for the record and then locks the 'current' record</remarks>
        /// <param name="commonObject"><see cref="QuaveVik.Zalvero.Common.Objects">QuaveVik.Zalvero.Common.Objects</see>.<see cref="HazardEx">HazardEx</see> object that holds the record to update</param>
        /// <param name="keyNumber">Which key to use to retrieve the 'current' record from the data file</param>
        /// <returns><see langword="true"/> if the _btrStatus == <see cref="QuaveVik.Zalvero.Common.Enumerations">QuaveVik.Zalvero.Common.Enumerations</see>.<see cref="BtrStatus">BtrStatus</see>.<see cref="BtrStatus.Noerror">Noerror</see>, otherwise <see langword="false"/></returns>
        public bool LockSingleRecord(ref HazardEx commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // The buffer is copied back whatever the status, so on failure the object holds
            // whatever the file layer left in the record.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // When RecordWasLocked reports true, an exception is thrown rather than false being
            // returned. Callers must catch RecordLockedException to handle contention.
            if (RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            return _btrStatus == BtrStatus.Noerror;
        }
        #endregion
        #endregion --- _BaseDALC Public Members ---
    }
}
