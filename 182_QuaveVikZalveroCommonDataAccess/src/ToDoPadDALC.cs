using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;
using QuaveVik.Zalvero.Common.Enumerations;


namespace QuaveVik.Zalvero.Common.DataAccess
{
    public class ToDoPadDALC : _BaseDALC
    {

        #region Constructor methods.

        /// <summary>
        /// Default constructor; no functionality is available with this method until
        /// a file is opened.
        /// </summary>
        public ToDoPadDALC()
            : base()
        {

        }

        /// <summary>
        /// Opens the given Btrieve file.
        /// </summary>
        /// <param name="datFileName">The path to the Btrieve data file to open.</param>
        /// <param name="userId">The user name used for the file.</param>
        /// <param name="enableTimestamp">True to update timestamps on
        /// update operations.</param>
        /// <param name="accessMode">The access mode used when opening the file.</param>
        /// <param name="cacheTimeout">Seconds to cache in Btrieve.</param>
        /// <param name="systemId">The system identifier.</param>
        public ToDoPadDALC(string datFileName, string userId = " ", bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1,
            string systemId = " ")
            : base()
        {
            // A constructed instance always has its file open, since any status other than OK
            // throws. A missing file is reported as FileNotFoundException, and every other status
            // as IOException carrying the status name.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.OK:
                    //Nothing wrong.
                    break;

                case BtrStatus.FILE_NOT_FOUND:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");

            }
        }

        #endregion Constructor methods.



        #region Overwritten and Hidden Parent Functionality

        /// <summary>
        /// Opens a Btrieve file used for data input.
        /// </summary>
        /// <param name="datFileName">The name of the file that should be opened.</param>
        /// <param name="accessMode">The access mode Btrieve will use to access the file.</param>
        /// <param name="cacheTimeout">Allows timeout of full paire cache in Max-Cache.</param>
        /// <param name="enableTimestamp">True to enable timestamp, false to disable.</param>
        /// <param name="userId">The 4-character user identification used to access files.</param>
        /// <param name="systemId">The six character system identifier. </param>
        /// <returns>The Btrieve status returned from attempting to open file.</returns>
        new public BtrStatus OpenFile(string datFileName,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            bool enableTimestamp = true,
            string userId = " ",
            string systemId = " ")
        {
            // The status is stored in _btrStatus as well as returned, because the constructor
            // checks the field rather than the return value.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                 238, 246, 250, -1,
                 257, 265, 269, -1);
            return _btrStatus;


        }

        #endregion Overridden and Hidden Parent Functionality



        #region Btrieve Files Access Methods

        /// <summary>
        /// Checks to if a passed commonObject exists in the present file.
        /// </summary>
        public bool Exists(ref ToDoPad commonObject, short keyNumber = 0)
        {
            // Same as Get: on success commonObject is overwritten with the stored record,
            // otherwise it is cleared.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Executes a GetEqual using keyNumber passed to obtain first ToDoPad record that matches commonObject passed 
        /// Returns true if ToDoPad record/s was obtained else returns false
        /// </summary>
        public Boolean Get(ref ToDoPad commonObject, short keyNumber = 0)
        {
            BtrStatus btrStatus = GetEqual(ref commonObject, keyNumber);

            // Any status other than OK gives false, so a missing record cannot be told apart from
            // other errors here.
            if (btrStatus == BtrStatus.OK)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Executes a equal get for the commonObject,
        /// returning the status of the operation and
        /// populates the commonObject with the associated
        /// data if the operation succeeds.
        /// </summary>
        public BtrStatus GetEqual(ref ToDoPad commonObject, short keyNumber = 0)
        {

            return (ExecuteBtrieveGetOperation(BtrOpCode.EqualKey, ref commonObject, keyNumber));


        }

        /// <summary>
        /// Executes a get first for the commonObject,
        /// returning the status of the operation and
        /// populates the commonObject with the associated
        /// data if the operation succeeds.
        /// </summary>
        public BtrStatus GetFirst(ref ToDoPad commonObject, short keyNumber = 0)
        {

            return (ExecuteBtrieveGetOperation(BtrOpCode.FirstKey, ref commonObject, keyNumber));


        }

        /// <summary>
        /// Executes a get greater for the commonObject,
        /// returning the status of the operation and
        /// populates the commonObject with the associated
        /// data if the operation succeeds.
        /// </summary>
        public BtrStatus GetGreater(ref ToDoPad commonObject, short keyNumber = 0)
        {

            return (ExecuteBtrieveGetOperation(BtrOpCode.GreaterThanKey, ref commonObject, keyNumber));


        }

        /// <summary>
        /// Executes a get greater or equal for the commonObject,
        /// returning the status of the operation and
        /// populates the commonObject with the associated
        /// data if the operation succeeds.
        /// </summary>
        public BtrStatus GetGreaterOrEqual(ref ToDoPad commonObject, short keyNumber = 0)
        {

            return (ExecuteBtrieveGetOperation(BtrOpCode.GreaterOrEqKey, ref commonObject, keyNumber));


        }

        /// <summary>
        /// Executes a get last for the commonObject,
        /// returning the status of the operation and
        /// populates the commonObject with the associated
        /// data if the operation succeeds.
        /// </summary>
        public BtrStatus GetLast(ref ToDoPad commonObject, short keyNumber = 0)
        {

            return (ExecuteBtrieveGetOperation(BtrOpCode.LastKey, ref commonObject, keyNumber));


        }

        /// <summary>
        /// Executes a get less for the commonObject,
        /// returning the status of the operation and
        /// populates the commonObject with the associated
        /// data if the operation succeeds.
        /// </summary>
        public BtrStatus GetLess(ref ToDoPad commonObject, short keyNumber = 0)
        {

            return (ExecuteBtrieveGetOperation(BtrOpCode.LessThanKey, ref commonObject, keyNumber));


        }

        /// <summary>
        /// Executes a get less or equal for the commonObject,
        /// returning the status of the operation and
        /// populates the commonObject with the associated
        /// data if the operation succeeds.
        /// </summary>
        public BtrStatus GetLessOrEqual(ref ToDoPad commonObject, short keyNumber = 0)
        {

            return (ExecuteBtrieveGetOperation(BtrOpCode.LessOrEqKey, ref commonObject, keyNumber));


        }

        /// <summary>
        /// Gets all records that match list filter, if "keyNumber" is -1 then gets all records
        /// </summary>
        /// <param name="commonObject">Record with maybe some fields filled with list filter data</param>
        /// <param name="keyNumber">Index to be used for retrieval following table description. If -1 all records are obtained.</param>
        /// <exception cref="ArgumentOutOfRangeException">Thrown when keyNumber is less than -1</exception>
        /// <returns>List of ToDoPad records obtained.</returns>
        public List<ToDoPad> GetList(ToDoPad commonObject, short keyNumber)
        {
            //key number validation
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            //list to record records found
            List<ToDoPad> retrievedPadList = new List<ToDoPad>();

            //to manage if filter was fulfilled
            bool filterIsFullfilled = true;

            //check if key number is -1 (all records) then use Get first
            if (keyNumber == -1)
            {
                // For -1 the filter is not read, so commonObject may be null. Records come back in
                // key 0 order, starting from the first one.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                //null validation
                if (commonObject == null)
                {
                    // Keys 0 and 1 need a filter because its buffer supplies the start value for
                    // the greater-or-equal read.
                    throw new ArgumentNullException("commonObject");
                }

                //fill data in record to be retrieved
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;

                //use get greater or equal
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Each pass copies the current file record and tests it against the filter. An empty
            // ForDate, Seq or Priority in the filter matches any value, but PersonnelID must
            // always match. Comparisons ignore case and surrounding spaces.
            while (_btrStatus == BtrStatus.OK)
            {
                using (var currentRecord = new ToDoPad())
                {

                    currentRecord.tRecBuffer = _datFile.Record.ValueRaw;

                    //Get all records
                    if (keyNumber == -1)
                    {
                        ToDoPad tempRecord = GetRecordData();
                        {
                            retrievedPadList.Add(tempRecord);
                        }
                    }
                    //check if personnel ID matches
                    else if (keyNumber == 0)
                    {
                        // Key 0 filters on person, date and sequence; Priority is not compared
                        // here.
                        if (currentRecord.PersonnelID.Trim().ToUpper() == commonObject.PersonnelID.Trim().ToUpper())
                        {
                            //check date and sequence when they are given in the filter
                            if (currentRecord.ForDate.Trim().ToUpper() == commonObject.ForDate.Trim().ToUpper()
                                || string.IsNullOrEmpty(commonObject.ForDate.Trim()))
                            {
                                if (currentRecord.Seq.Trim().ToUpper() == commonObject.Seq.Trim().ToUpper()
                                    || string.IsNullOrEmpty(commonObject.Seq.Trim()))
                                {
                                    ToDoPad tempRecord = GetRecordData();
                                    {
                                        retrievedPadList.Add(tempRecord);
                                    }
                                }
                                else
                                {
                                    filterIsFullfilled = false;
                                }
                            }
                            else
                            {
                                filterIsFullfilled = false;
                            }
                        }
                        else
                        {
                            filterIsFullfilled = false;
                        }
                    }
                    //check if personnel ID, date, sequence and priority match
                    else if (keyNumber == 1)
                    {
                        // Key 1 adds Priority to the comparison.
                        if (currentRecord.PersonnelID.Trim().ToUpper() == commonObject.PersonnelID.Trim().ToUpper())
                        {
                            if (currentRecord.ForDate.Trim().ToUpper() == commonObject.ForDate.Trim().ToUpper()
                                || string.IsNullOrEmpty(commonObject.ForDate.Trim()))
                            {
                                if (currentRecord.Seq.Trim().ToUpper() == commonObject.Seq.Trim().ToUpper()
                                    || string.IsNullOrEmpty(commonObject.Seq.Trim()))
                                {
                                    if (currentRecord.Priority.Trim().ToUpper() == commonObject.Priority.Trim().ToUpper()
                                            || string.IsNullOrEmpty(commonObject.Priority.Trim()))
                                    {
                                        ToDoPad tempRecord = GetRecordData();
                                        {
                                            retrievedPadList.Add(tempRecord);
                                        }
                                    }
                                    else
                                    {
                                        filterIsFullfilled = false;
                                    }
                                }
                                else
                                {
                                    filterIsFullfilled = false;
                                }
                            }
                            else
                            {
                                filterIsFullfilled = false;
                            }
                        }
                        else
                        {
                            filterIsFullfilled = false;
                        }
                    }
                    else
                    {
                        // A key other than -1, 0 or 1 is only rejected here, after the first read
                        // has succeeded. If that read finds nothing, the method returns an empty
                        // list without throwing.
                        throw new ArgumentException("Invalid keyNumber parameter specified.  Key["
                                + keyNumber.ToString() + "]");
                    }
                }

                //get next record based on current key
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }

                //check if should exit because list was finished
                if (_btrStatus == BtrStatus.OK && !filterIsFullfilled)
                {
                    //reset flag for next iteration
                    filterIsFullfilled = true;

                    // The scan stops at the first record that fails the filter, because matching
                    // records are expected to sit together in key order. For example, with records
                    // A1, A2, B1 in key order and a filter on person A, A1 and A2 are added and B1
                    // clears the flag. The next read then succeeds and the loop breaks with two
                    // entries. If B1 was the last record, the failed read ends the loop the same
                    // way.
                    break;
                }
            }

            return retrievedPadList;
        }

        /// <summary>
        /// Executes a get next using passed keyNumber for commonObject
        /// and populates the record with the associated data
        /// if the Btrieve operation succeeds.
        /// </summary>
        public BtrStatus GetNext(ref ToDoPad commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Executes a get previous using passed keyNumber for commonObject
        /// and populates the record with the associated data
        /// if the Btrieve operation succeeds.
        /// </summary>
        public BtrStatus GetPrevious(ref ToDoPad commonObject, short keyNumber = 0)
        {

            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);


        }

        /// <summary>
        /// Executes a get using the presently stored bookmark.  If successful,
        /// the object passed is populated with the data from btrieve.  If the
        /// bookmark isn't set, the status is set to an invalid position; if there
        /// are problems with the btrieve access, the passed object is cleared.
        /// </summary>
        /// <param name="commonObject">An object representing the data to be read.</param>
        /// <returns>the status information.</returns>
        /// <example>
        /// <code>
        /// if(client.GoToBookMark(ref pad) == BtrStatus.OK)
        /// {
        ///     //obtained data
        /// }
        /// else
        /// {
        ///     //another error occurred     
        /// }
        /// </code>
        /// </example>
        public BtrStatus GoToBookMark(ref ToDoPad commonObject)
        {

            // With no bookmark set, the file is not touched and commonObject is left as it was.
            // Only a failed direct read clears it.
            if (_datFile.BookmarkIsSet)
            {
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
                _btrStatus = BtrStatus.INVALID_POSITION;
                return _btrStatus;
            }


        }

        /// <summary>
        /// Executes a step first and populates the record with the associated data
        /// if the operation succeeds.
        /// </summary>
        public BtrStatus StepFirst(ref ToDoPad commonObject)
        {

            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);


        }

        /// <summary>
        /// Executes a step last and populates the record with the associated data
        /// of the opeartion succeeds.
        /// </summary>
        public BtrStatus StepLast(ref ToDoPad commonObject)
        {

            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);


        }


        /// <summary>
        /// Executes a step next and populates the record with the associated data
        /// of the operation succeeds.
        /// </summary>
        public BtrStatus StepNext(ref ToDoPad commonObject)
        {

            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);


        }

        /// <summary>
        /// Executes a step previous and populates the record with the associated
        /// data if the operation succeeds.
        /// </summary>
        public BtrStatus StepPrevious(ref ToDoPad commonObject)
        {

            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);


        }


        #endregion Btrieve File Access Methods



        #region Protected Btrieve File Access Methods

        /// <summary>
        /// Gets all data from active file and data position equal to active data position
        /// of opened file.
        /// </summary>
        /// <returns>The record at the current position.</returns>
        private ToDoPad GetRecordData()
        {
            var retrievedData = new ToDoPad();
            {
                retrievedData.tRecBuffer = _datFile.Record.ValueRaw;
                return retrievedData;
            }
        }

        /// <summary>
        /// Handles retrieve of records using Btrieve operations.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref ToDoPad commonObject, short keyNumber = 0)
        {

            // Key-based reads take their key value from the record buffer, so the caller's object
            // is loaded into it first. The step operations ignore keyNumber.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {

                case BtrOpCode.EqualKey:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;

                case BtrOpCode.FirstKey:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;

                case BtrOpCode.GreaterThanKey:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;

                case BtrOpCode.GreaterOrEqKey:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;

                case BtrOpCode.LastKey:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;

                case BtrOpCode.LessThanKey:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;

                case BtrOpCode.LessOrEqKey:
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

            // On failure the object is cleared, so callers never see data left over from an
            // earlier record.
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

        #endregion Btrieve File Access Methods



        #region Discreet Btrieve Files Access Methods

        public Boolean Delete(ToDoPad commonObject, short keyNumber = 0)
        {
            if (Exists(ref commonObject, keyNumber) == true)
            {
                // DeleteLast relies on the position left by the read in Exists. That read also
                // replaces the contents of commonObject with the stored record, or clears them
                // when none is found.
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.OK)
                {
                    return true;
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// Executes an insert and populates the record with any updated data
        /// if the operation succeeds.
        /// </summary>
        public BtrStatus Insert(ref ToDoPad commonObject)
        {

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // On success the buffer is copied back, so the caller sees any values set by the
            // insert.
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.OK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;


        }

        /// <summary>
        /// Updates the commonObject if it exists, otherwise, insert's it.
        /// </summary>
        public Boolean InsertOrUpdate(ToDoPad commonObject, short keyNumber = 0)
        {
            ToDoPad tempToDoPad = new ToDoPad();
            // Exists overwrites commonObject with the stored record, or clears it when none is
            // found, so the caller's values are copied first and only the copy is written. After
            // the call, commonObject holds the stored record rather than the saved one.
            tempToDoPad.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber) == true)
            {
                // Update writes at the position left by the read in Exists, which is why the
                // existence check has to run first.
                return Update(ref tempToDoPad) == BtrStatus.OK;
            }
            else
            {
                return (Insert(ref tempToDoPad)) == BtrStatus.OK;
            }
        }

        /// <summary>
        /// Updates the commonObject if it exists in the btrieve file, otherwise, insert a new commonObject
        /// into the btrieve file and locks it.
        /// </summary>
        public BtrStatus SaveAndLockMulti(ToDoPad commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMultipleRecords);
        }

        /// <summary>
        /// Updates the commonObject if it exists in the btrieve file, otherwise, insert a new commonObject
        /// into the btrieve file and locks it.
        /// </summary>
        public BtrStatus SaveAndLockSingle(ToDoPad commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingleRecord);
        }

        /// <summary>
        /// Executes an update and populates the record with any updated informaiton
        /// if the operation succeeds.
        /// </summary>
        public BtrStatus Update(ref ToDoPad commonObject)
        {

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // UpdateRecord acts on the current position, so the record must have been read just
            // before this call. On success the file buffer is copied back to the caller.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.OK)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;


        }

        /// <summary>
        /// Updates the commonObject if it exists in the btrieve file, otherwise, insert a new commonObject
        /// into the btrieve file and locks it.
        /// </summary>
        private BtrStatus Save(ToDoPad commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // BtrOpCode.None means no lock. Any value other than that or the two lock codes is
            // rejected before the file is touched.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.LockSingleRecord && lockType != BtrOpCode.LockMultipleRecords)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            ToDoPad existingPad = new ToDoPad();
            // The lookup runs on a copy so that the caller's object keeps its values.
            existingPad.tRecBuffer = commonObject.tRecBuffer;
            bool padExists = Get(ref existingPad, keyNumber);

            // The file buffer is reloaded from commonObject because the lookup replaced it with
            // the stored record. Without this step the write would use the stored data instead of
            // the caller's.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // An existing record is updated at the position set by the lookup and is not locked.
            // Only a fresh insert is followed by a lock.
            if (padExists)
            {
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.OK)
                {
                    // The lock call overwrites _btrStatus, so after a successful insert the method
                    // returns the lock status. A lock refused because the record is in use raises
                    // RecordLockedException, although the insert has already been written.
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingleRecord:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.LockMultipleRecords:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;

                        default:
                            break;
                    }
                }
            }

            return _btrStatus;

        }

        #endregion Discreet Btrieve File Access Methods


        #region Lock Methods

        /// <summary>
        /// Locks the current commonObject for edit. 
        /// </summary>
        public Boolean LockMultiRecord(ref ToDoPad commonObject, short keyNumber)
        {

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // The record buffer is copied back whatever the status. A lock refused because the
            // record or file is in use surfaces as RecordLockedException instead of a false
            // return.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.OK;


        }


        /// <summary>
        /// Locks the current commonObject for edit.
        /// </summary>
        public Boolean LockSingleRecord(ref ToDoPad commonObject, short keyNumber)
        {

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Same rule as the multi-record lock: a refused lock throws instead of returning
            // false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.OK;

        }


        #endregion Lock Methods
    }

}
