namespace QuaveVik.Zalvero.Common.DataAccess
{
    #region Imports

    using Enumerations;
    using Objects;
    using System;
    using System.Collections.Generic;
    using System.IO;

    #endregion

    /// <summary>
    /// InspType Data Access Component supporting the InspType Business Component.
    /// </summary>
    public class InspTypeDALC : _BaseDALC
    {
        private enum KeyNumber : short { AllKeys = -1, Primary, ModifiedDate }
        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public InspTypeDALC() {}

        #region OpenFile

        /// <summary>
        /// Constructor supporting one InspTypeDALC object working with data consistently across all methods.
        /// </summary>
        /// <param name="datFileName">Name of the insptype DAT file.</param>
        /// <param name="userId">User Id</param>
        /// <param name="enableTimestamp">If <c>False</c>, do not fill the internal system timestamp fields.</param>
        /// <param name="accessMode">File access mode.  Use <see cref = "BtrFileMode.Normal"/> as default.</param>
        /// <param name="cacheTimeout">Cache timeout value in milliseconds (ms)</param>
        /// <param name="systemId">System Id</param>
        /// <exception cref="FileNotFoundException">File not found</exception>
        /// <exception cref="IOException">Error occurred opening file</exception>
        public InspTypeDALC(string datFileName, string userId = " ", bool enableTimestamp = true,  BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // The return value is not used here. OpenFile stores its result in _btrStatus, which
            // the switch below reads.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Handle the special open file circumstances
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    return;
                case BtrStatus.FileNotFound:
                    // A missing file gets its own exception carrying the file name, so callers can
                    // tell it apart from other open failures.
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    // Every other non-zero status becomes an IOException with the status in its
                    // message.
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        /// <summary>
        /// Method that allows an unitialized (using default constructor) InspTypeDALC object to execute an open on a DAT file.
        /// </summary>
        /// <param name="datFileName">Name of the insptype DAT file.</param>
        /// <param name="accessMode">Access mode (normal, readonly, or exclusive).</param>
        /// <param name="cacheTimeout">Cache timeout in milliseconds</param>
        /// <param name="enableTimestamp">True / False</param>
        /// <param name="userId">User Id</param>
        /// <param name="systemId">System Id</param>
        /// <returns>Result of file open.  If successful, returns <see cref = "BtrStatus.NoError"/>.  Possible values: <see cref = "BtrStatus"/>.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is kept in _btrStatus as well as returned, so the constructor and later
            // calls can read it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                                  18,
                                  26,
                                  30,
                                  -1,
                                  37,
                                  45,
                                  49,
                                  -1);

            return _btrStatus;
        }

        #endregion

        #endregion

        #region Public (methods)

        #region Get

        /// <summary>
        /// Helper method used to determine if the given InspType object exists in the file.
        /// </summary>
        /// <param name="commonObject">InspType object.</param>
        /// <param name="keyNumber">Zero based key identifier.</param>
        /// <returns><c>True / False</c>True if record exists, otherwise False.</returns>
        public bool Exists(ref InspType commonObject, short keyNumber = (short) Enumerations.KeyNumber.Primary)
        {
            // Exists changes commonObject. It is refilled with the stored record when found and
            // cleared when not, so callers must not rely on its earlier contents afterwards.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// This boolean method returns true if the record exists.
        /// </summary>
        /// <param name="commonObject">InspType object to fill</param>
        /// <param name="keyNumber">Zero based key identifier.</param>
        /// <returns><c>True / False</c> True if the record exists.</returns>
        public bool Get(ref InspType commonObject, short keyNumber = (short) Enumerations.KeyNumber.Primary)
        {
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        #region GetEqual

        /// <summary>
        /// Method that works against the physical Btrieve DAT file using the found key and a GetEqual operation.
        /// </summary>
        /// <param name="commonObject">InspType object.</param>
        /// <param name="keyNumber">Zero based key identifier.</param>
        /// <returns>Result of the data call.  If successful, returns <see cref = "Enumerations.BtrStatus.NoError">NoError.</see>.  Possible values: <see cref = "BtrStatus"/>.</returns>
        public BtrStatus GetEqual(ref InspType commonObject, short keyNumber = (short) Enumerations.KeyNumber.Primary)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        #endregion

        #region GetFirst

        /// <summary>
        /// Method that works against the physical Btrieve DAT file using the found key and a GetFirst operation.
        /// </summary>
        /// <param name="commonObject">InspType object.</param>
        /// <param name="keyNumber">Zero based key identifier.</param>
        /// <returns>Result of the data call.  If successful, returns <see cref = "Enumerations.BtrStatus.NoError">NoError.</see>.  Possible values: <see cref = "BtrStatus"/>.</returns>
        public BtrStatus GetFirst(ref InspType commonObject, short keyNumber = (short) Enumerations.KeyNumber.Primary)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        #endregion

        #region GetGreater

        /// <summary>
        /// Method that works against the physical Btrieve DAT file using the found key and a GetGreater operation.
        /// </summary>
        /// <param name="commonObject">InspType object.</param>
        /// <param name="keyNumber">Zero based key identifier.</param>
        /// <returns>Result of the data call.  If successful, returns <see cref = "Enumerations.BtrStatus.NoError">NoError.</see>.  Possible values: <see cref = "BtrStatus"/>.</returns>
        public BtrStatus GetGreater(ref InspType commonObject, short keyNumber = (short) Enumerations.KeyNumber.Primary)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        #endregion

        #region GetGreaterOrEqual

        /// <summary>
        /// Method that works against the physical Btrieve DAT file using the found key and a GetGreaterOrEqual operation.
        /// </summary>
        /// <param name="commonObject">InspType object.</param>
        /// <param name="keyNumber">Zero based key identifier.</param>
        /// <returns>Result of the data call.  If successful, returns <see cref = "Enumerations.BtrStatus.NoError">NoError.</see>.  Possible values: <see cref = "BtrStatus"/>.</returns>
        public BtrStatus GetGreaterOrEqual(ref InspType commonObject, short keyNumber = (short) Enumerations.KeyNumber.Primary)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        #endregion

        #region GetLast

        /// <summary>
        /// Method that works against the physical Btrieve DAT file using the found key and a GetLast operation.
        /// </summary>
        /// <param name="commonObject">InspType object.</param>
        /// <param name="keyNumber">Zero based key identifier.</param>
        /// <returns>Result of the data call.  If successful, returns <see cref = "Enumerations.BtrStatus.NoError">NoError.</see>.  Possible values: <see cref = "BtrStatus"/>.</returns>
        public BtrStatus GetLast(ref InspType commonObject, short keyNumber = (short) Enumerations.KeyNumber.Primary)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        #endregion

        #region GetLess

        /// <summary>
        /// Method that works against the physical Btrieve DAT file using the found key and a GetLess operation.
        /// </summary>
        /// <param name="commonObject">InspType object.</param>
        /// <param name="keyNumber">Zero based key identifier.</param>
        /// <returns>Result of the data call.  If successful, returns <see cref = "Enumerations.BtrStatus.NoError">NoError.</see>.  Possible values: <see cref = "BtrStatus"/>.</returns>
        public BtrStatus GetLess(ref InspType commonObject, short keyNumber = (short) Enumerations.KeyNumber.Primary)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        #endregion

        #region GetLessOrEqual

        /// <summary>
        /// Method that works against the physical Btrieve DAT file using the found key and a GetLessOrEqual operation.
        /// </summary>
        /// <param name="commonObject">InspType object.</param>
        /// <param name="keyNumber">Zero based key identifier.</param>
        /// <returns>Result of the data call.  If successful, returns <see cref = "Enumerations.BtrStatus.NoError">NoError.</see>.  Possible values: <see cref = "BtrStatus"/>.</returns>
        public BtrStatus GetLessOrEqual(ref InspType commonObject, short keyNumber = (short) Enumerations.KeyNumber.Primary)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        #endregion

        #region GetList

        /// <summary>
        /// Method that works against the physical Btrieve DAT file to return a list of <see cref = "InspType"/> objects.
        /// </summary>
        /// <param name="commonObject">InspType object.</param>
        /// <param name="keyNumber">Zero based key identifier.</param>
        /// <returns>List of matching <see cref = "InspType"/> objects.</returns>
        public List<InspType> GetList(InspType commonObject, short keyNumber)
        {
            // Values below AllKeys are rejected at once. Other unsupported values are caught only
            // by the default case inside the loop.
            if (keyNumber < (short) KeyNumber.AllKeys)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var thisList = new List<InspType>();
            var valid = true;

            // Table scan on all all records
            if (keyNumber == (short)KeyNumber.AllKeys)
            {
                // The table scan starts at the first record in primary key order and ignores
                // commonObject, which may then be null.
                _btrStatus = _datFile.GetFirst((short)KeyNumber.Primary);
            }
            else
            {
                // Get first record back
                if (commonObject == null)
                {
                    // Only the keyed search needs commonObject, so the null check sits here and
                    // not before the table scan.
                    throw new ArgumentNullException("commonObject");
                }

                // The search values come from commonObject's buffer. GetGreaterOrEqual positions
                // on the first record at or past them in key order. Because matches on that key
                // sit together, the loop stops at the first record that no longer matches.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Loop through all records to filter key values
            while (_btrStatus == BtrStatus.NoError && valid)
            {
                //Make object available for removal later
                using (var commonRecord = new InspType())
                {
                    // This copy of the current record is used only to compare key fields. What
                    // gets listed comes from GetRecordData.
                    commonRecord.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        // Table scan
                        case (short)KeyNumber.AllKeys:
                            thisList.Add(GetRecordData());

                            break;

                            // Primary key - InspTypeCode
                        case (short)KeyNumber.Primary:
                            // Codes compare trimmed and case-insensitively, so " ab " matches
                            // "AB". The first mismatch ends the whole scan.
                            if (commonRecord.InspTypeCode.Trim().ToUpper() == commonObject.InspTypeCode.Trim().ToUpper())
                            {
                                thisList.Add(GetRecordData());
                            }
                            else
                            {
                                valid = false;
                            }

                            break;

                            // ModifiedDate key - ModifiedDate + ModifiedTime
                        case (short)KeyNumber.ModifiedDate:
                            if (commonRecord.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                //If (there is a time compare) Then do a time compare - NOTE**Time is optional in that we allow nulls
                                if ((commonRecord.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()) && (String.IsNullOrEmpty(commonObject.ModifiedTime.Trim()) == false))
                                {
                                    // A different time ends the scan instead of skipping the
                                    // record, so a later time on the same date also stops it.
                                    valid = false;
                                }
                                else
                                {
                                    thisList.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                valid = false;
                            }

                            break;

                        // This is reached only once a record has been read. An unsupported key
                        // with nothing at or past the search value therefore returns an empty list
                        // instead of throwing.
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // Stepping follows the same key the scan started on, so the walk keeps the order
                // the first read set. The table scan stays on the primary key.
                if (keyNumber == (short)KeyNumber.AllKeys)
                {
                    _btrStatus = _datFile.GetNext((short)KeyNumber.Primary);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            // When the loop ends, _btrStatus holds the status of the last GetNext, including the
            // one made after the first non-matching record. An empty list means nothing matched or
            // nothing was found at the starting point.
            return thisList;
        }

        #endregion

        #region GetNext

        /// <summary>
        /// Method that works against the physical Btrieve DAT file using the found key and a GetNext operation.
        /// </summary>
        /// <param name="commonObject">InspType object.</param>
        /// <param name="keyNumber">Zero based key identifier.</param>
        /// <returns>Result of the data call.  If successful, returns <see cref = "Enumerations.BtrStatus.NoError">NoError.</see>.  Possible values: <see cref = "BtrStatus"/>.</returns>
        public BtrStatus GetNext(ref InspType commonObject, short keyNumber = (short) Enumerations.KeyNumber.Primary)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        #endregion

        #region GetPrevious

        /// <summary>
        /// Method that works against the physical Btrieve DAT file using the found key and a GetPrevious operation.
        /// </summary>
        /// <param name="commonObject">InspType object.</param>
        /// <param name="keyNumber">Zero based key identifier.</param>
        /// <returns>Result of the data call.  If successful, returns <see cref = "Enumerations.BtrStatus.NoError">NoError.</see>.  Possible values: <see cref = "BtrStatus"/>.</returns>
        public BtrStatus GetPrevious(ref InspType commonObject, short keyNumber = (short) Enumerations.KeyNumber.Primary)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        #endregion

        #region GoToBookMark

        /// <summary>
        /// Sets the physical DAT record pointer to a previous bookmark location.
        /// </summary>
        /// <param name="commonObject">The common object to reference.</param>
        /// <returns>Result of the data call.  If successful, returns <see cref = "Enumerations.BtrStatus.NoError">NoError.</see>.  Possible values: <see cref = "BtrStatus"/>.</returns>
        public BtrStatus GoToBookMark(ref InspType commonObject)
        {
            // Without a bookmark set earlier, this returns BookmarkNotInitialized and makes no
            // file call and no change to commonObject.
            if (_datFile.BookmarkIsSet)
            {
                // The record is read with the key saved alongside the bookmark.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // On failure the object is cleared so it holds no values from before the call.
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }
            
            _btrStatus = BtrStatus.BookmarkNotInitialized;
            return _btrStatus;
        }

        #endregion

        #region StepFirst

        /// <summary>
        /// Method that works against the physical Btrieve DAT file using a StepFirst operation.
        /// </summary>
        /// <param name="commonObject">InspType object.</param>
        /// <returns>Result of the data call.  If successful, returns <see cref = "Enumerations.BtrStatus.NoError">NoError.</see>.  Possible values: <see cref = "BtrStatus"/>.</returns>
        public BtrStatus StepFirst(ref InspType commonObject)
        {
            // Step operations take no key, so the keyNumber default of the shared method plays no
            // part here.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        #endregion

        #region StepLast

        /// <summary>
        /// Method that works against the physical Btrieve DAT file using a StepLast operation.
        /// </summary>
        /// <param name="commonObject">InspType object.</param>
        /// <returns>Result of the data call.  If successful, returns <see cref = "Enumerations.BtrStatus.NoError">NoError.</see>.  Possible values: <see cref = "BtrStatus"/>.</returns>
        public BtrStatus StepLast(ref InspType commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        #endregion

        #region StepNext

        /// <summary>
        /// Method that works against the physical Btrieve DAT file using a StepNext operation.
        /// </summary>
        /// <param name="commonObject">InspType object.</param>
        /// <returns>Result of the data call.  If successful, returns <see cref = "Enumerations.BtrStatus.NoError">NoError.</see>.  Possible values: <see cref = "BtrStatus"/>.</returns>
        public BtrStatus StepNext(ref InspType commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        #endregion

        #region StepPrevious

        /// <summary>
        /// Method that works against the physical Btrieve DAT file using a StepPrevious operation.
        /// </summary>
        /// <param name="commonObject">InspType object.</param>
        /// <returns>Result of the data call.  If successful, returns <see cref = "Enumerations.BtrStatus.NoError">NoError.</see>.  Possible values: <see cref = "BtrStatus"/>.</returns>
        public BtrStatus StepPrevious(ref InspType commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #endregion
        
        #region GetRecordData

        /// <summary>
        /// Helper method used to build a <see cref = "InspType"/> from a record buffer.
        /// </summary>
        /// <returns><see cref = "InspType"/> object filled from the current record.</returns>
        private InspType GetRecordData()
        {
            var thisRecord = new InspType();
            thisRecord.tRecBuffer = _datFile.Record.ValueRaw;

            return thisRecord; 
        }

        #endregion

        #region ExecuteBtrieveGetOperation

        /// <summary>
        /// Generic private method that executes Btrieve get operations using the file manager.  Assert:  GetDirect for 'commonObject' is handled elsewhere.
        /// </summary>
        /// <param name="operation">Btrieve operation.</param>
        /// <param name="commonObject">InspType object.</param>
        /// <param name="keyNumber">Zero based key identifier.</param>
        /// <returns>Result of the data call.  If successful, returns <see cref = "Enumerations.BtrStatus.NoError">NoError.</see>.  Possible values: <see cref = "BtrStatus"/>.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref InspType commonObject, short keyNumber = (short) Enumerations.KeyNumber.Primary)
        {
            // The caller's buffer goes into the file record first because the keyed operations
            // search with the key value held in it. commonObject must not be null.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Based on the type of call, set it to the enum value that maps to the Operation types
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

            // Only zero-out the object on a failure
            if (_btrStatus == BtrStatus.NoError)
            {
                // On success the object receives the whole record read, replacing whatever search
                // values it held.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        #endregion

        #endregion

        #region Database

        #region Delete

        /// <summary>
        /// Deletes the InspType record for the specified key
        /// </summary>
        /// <param name="commonObject">InspType object</param>
        /// <param name="keyNumber">The DData file key number. (Primary = 0)</param>
        /// <returns>Result of the data call.  If successful, returns <c>True</c>, otherwise, <c>False</c>.</returns>
        public bool Delete(InspType commonObject, short keyNumber = (short) KeyNumber.Primary)
        {
            // Exists reads the record by key right before DeleteLast, with no other file call in
            // between. A missing record returns false without another file call, so false covers
            // both "not found" and a failed delete.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                return _btrStatus == BtrStatus.NoError;
            }

            return false;
        }

        #endregion

        #region Insert

        /// <summary>
        /// Insert the specified InspType object into the DATA file.
        /// </summary>
        /// <param name="commonObject">InspType object.</param>
        /// <returns>Result of the data call.  If successful, returns <c>NoError</c>, otherwise, see: <see cref = "BtrStatus"/>.</returns>
        public BtrStatus Insert(ref InspType commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.NoError)
            {
                // On failure the object keeps the values it was passed.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        #endregion

        #region InsertOrUpdate

        /// <summary>
        /// Insert or update the specified InspType depending on whether or not the record already exists.
        /// </summary>
        /// <param name="commonObject">InspType object.</param>
        /// <param name="keyNumber">The DData file key number. (Primary = 0)</param>
        /// <returns>Result of the data call.  If successful, returns <c>True</c>, otherwise, <c>False</c>.</returns>
        public bool InsertOrUpdate(InspType commonObject, short keyNumber = (short) KeyNumber.Primary)
        {
            // The buffer is taken before Exists runs, because Exists refills commonObject with the
            // stored record when found and clears it when not. The write below must use the values
            // the caller passed in.
            var work = new InspType {tRecBuffer = commonObject.tRecBuffer};

            // Attempt update
            if (Exists(ref commonObject, keyNumber))
            {
                // Exists has just read this record by key, which gives Update the current position
                // it needs. No other file call may come between the two.
                return Update(ref work) == BtrStatus.NoError;
            }

            // Attempt insert
            return Insert(ref work) == BtrStatus.NoError;
        }

        #endregion

        #region SaveAndLockMulti

        /// <summary>
        /// Insert or update the specified InspType depending on whether or not the record already exists and locks multiple records if possible.
        /// </summary>
        /// <param name="commonObject">InspType object.</param>
        /// <param name="keyNumber">The DData file key number. (Primary = 0)</param>
        /// <returns>Result of the data call.  If successful, returns <c>NoError</c>, otherwise, see: <see cref = "BtrStatus"/>.</returns>
        public BtrStatus SaveAndLockMulti(InspType commonObject, short keyNumber = (short) KeyNumber.Primary)
        {
            // Whether this updates or inserts rests on the status left by the previous call, and
            // the lock is attempted only on the insert path.
            return Save(commonObject, keyNumber, BtrOpCode.MultipleNoWaitLock);
        }

        #endregion

        #region SaveAndLockSingle

        /// <summary>
        /// Insert or update the specified InspType depending on whether or not the record already exists and locks a single record if possible.
        /// </summary>
        /// <param name="commonObject">InspType object.</param>
        /// <param name="keyNumber">The DData file key number. (Primary = 0)</param>
        /// <returns>Result of the data call.  If successful, returns <c>NoError</c>, otherwise, see: <see cref = "BtrStatus"/>.</returns>
        public BtrStatus SaveAndLockSingle(InspType commonObject, short keyNumber = (short) KeyNumber.Primary)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleNoWaitLock);
        }

        #endregion

        #region Update

        /// <summary>
        /// Updates the InspType record with the matching data record.
        /// </summary>
        /// <param name="commonObject">InspType object.</param>
        /// <returns>Result of the data call.  If successful, returns <c>NoError</c>, otherwise, see: <see cref = "BtrStatus"/>.</returns>
        public BtrStatus Update(ref InspType commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Btrieve updates the record the file is currently positioned on, so a successful read
            // of that record must come first on this instance.
            _btrStatus = _datFile.UpdateRecord((short) KeyNumber.AllKeys);

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        #endregion

        #region Save

        /// <summary>
        /// Uses a combined InsertOrUpdate method and execution.  On an Insert allow a single or multiple
        /// record lock in a concurrency update scenario.
        /// </summary>
        /// <param name="commonObject">InspType object.</param>
        /// <param name="keyNumber">The DData file key number. (Primary = 0)</param>
        /// <param name="lockType"><see cref = "BtrOpCode"/> lock type.  No lock is taken if lock is not specified.</param>
        /// <returns>Result of the data call.  If successful, returns <c>NoError</c>, otherwise, see: <see cref = "BtrStatus"/>.</returns>
        /// <exception cref = "ArgumentOutOfRangeException">lockType.</exception>
        /// <exception cref = "RecordLockedException">Record or file is in use and cannot be locked for editing.</exception>
        private BtrStatus Save(InspType commonObject, short keyNumber = (short) KeyNumber.Primary, BtrOpCode lockType = BtrOpCode.None)
        {
            // BtrOpCode.None is the default parameter's "no lock" value. Apart from it, only the
            // two no-wait lock codes are accepted.
            if ((lockType != (BtrOpCode) (- 1)) 
                && (lockType != BtrOpCode.SingleNoWaitLock) 
                && (lockType != BtrOpCode.MultipleNoWaitLock))
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Update or insert is chosen from the status the previous call on this instance left
            // in _btrStatus, not from a lookup here. A caller wanting an update must have read the
            // record successfully just before. Any failed or unrelated prior status leads to an
            // insert.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord((short) KeyNumber.AllKeys);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.NoError)
                {
                    // Locks are taken only after a successful insert; the update path never locks.
                    // The lock methods overwrite _btrStatus, so after a lock attempt the returned
                    // status is the lock's. A lock held elsewhere surfaces as
                    // RecordLockedException instead.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleNoWaitLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultipleNoWaitLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        #endregion

        #region LockMultiRecord

        /// <summary>
        /// Lock one or many records within the file during update operations.
        /// </summary>
        /// <param name="commonObject">InspType object.</param>
        /// <param name="keyNumber">The DData file key number. (Primary = 0)</param>
        /// <returns>Result of the data call.  If successful, returns <c>True</c>, otherwise, <c>False</c>.</returns>
        /// <exception cref = "RecordLockedException">Record or file is in use and cannot be locked for editing.</exception>
        public bool LockMultiRecord(ref InspType commonObject, short keyNumber)
        {
            // Point the record to the object
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Lock Record
            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // Copy it back
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // The file buffer has already been copied into commonObject, whatever the status. A
            // record held elsewhere throws RecordLockedException; any other failure returns false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.NoError;
        }

        #endregion

        #region LockSingleRecord

        /// <summary>
        /// Lock a specific record within the file during update operations.
        /// </summary>
        /// <param name="commonObject">InspType object.</param>
        /// <param name="keyNumber">The DData file key number. (Primary = 0)</param>
        /// <returns>Result of the data call.  If successful, returns <c>True</c>, otherwise, <c>False</c>.</returns>
        /// <exception cref = "RecordLockedException">Record or file is in use and cannot be locked for editing.</exception>
        public bool LockSingleRecord(ref InspType commonObject, short keyNumber)
        {
            // Point the record to the object
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Lock Record
            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            // Copy it back
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // The file buffer has already been copied into commonObject, whatever the status. A
            // record held elsewhere throws RecordLockedException; any other failure returns false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.NoError;
        }

        #endregion

        #endregion

        #endregion
    }
}
