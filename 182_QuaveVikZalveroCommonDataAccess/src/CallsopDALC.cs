using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess {
    /// <summary>
    ///  Contains methods for accessing the CallsOp.DAT file
    /// </summary>
    /// <remarks>
    ///  WARNING:  Changes to this file may be overwritten if data files are re-generated
    ///  Data Structure Version:  1.0
    ///  Date Created:  03/09/2011 14:57
    /// </remarks>
    public class CallsopDALC : _BaseDALC {
        #region Constructors

        /// <summary>
        ///  Constructor
        /// </summary>
        public CallsopDALC() {}

        /// <summary>
        ///  Constructor
        /// </summary>
        /// <param name="datFileName">
        ///  Name of DAT file to open
        /// </param>
        /// <param name="userId">
        ///  Logon ID of user for resource locks
        /// </param>
        /// <param name="enableTimestamp">
        ///  True correesponds to "enable used timestamp" and automatically updates the *UsedTimestamp fields.
        /// </param>
        /// <param name="accessMode">
        ///  Normal, Accelerated, NoWaitLocking, or ReadOnly
        /// </param>
        /// <param name="cacheTimeout">
        ///  Value for setting cache timeout
        /// </param>
        /// <param name="systemId">
        ///  Logon ID of system for resource locks
        /// </param>
        /// <exception cref="FileNotFoundException">
        ///  Could not find DAT file
        /// </exception>
        /// <exception cref="IOException">
        ///  Unable to open file
        /// </exception>
        public CallsopDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ") {
            // A failed open throws, so an instance built with this constructor always has its file
            // open. A missing file is reported apart from every other open failure.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus) {
                case BtrStatus.Success:
                    // do nothing
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException(string.Concat("Unable to open file '", datFileName, "'.  LastStatus = '", _btrStatus.ToString(), "'"));
            }
        }
        #endregion

        #region File Access Methods

        /// <summary>
        ///  Opens a dat file
        /// </summary>
        /// <param name="datFileName">
        ///  Full path and dat file name
        /// </param>
        /// <param name="accessMode">
        ///  Normal, Accelerated, NoWaitLocking, or ReadOnly
        /// </param>
        /// <param name="cacheTimeout">
        ///  Value for setting cache timeout value
        /// </param>
        /// <param name="enableTimestamp">
        ///  True correesponds to "enable used timestamp" and automatically updates the *UsedTimestamp fields.
        /// </param>
        /// <param name="userId">
        ///  Logon ID of user for resource locks
        /// </param>
        /// <param name="systemId">
        ///  Logon ID of system for resource locks
        /// </param>
        /// <returns>
        ///  Btrieve Status Code
        /// </returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ") {
            // The trailing numbers are fixed for this file and passed unchanged to the base
            // overload. The status is also stored so that a following Save sees the result of the
            // open.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 48, 56, 60, -1, 26, 34, 38, 45);
            return _btrStatus;
        }
        #endregion

        #region Data Access Methods

        /// <summary>
        ///  Determines if the record exists. This method performs a "Get Equal" function to determine if the record exists.
        /// </summary>
        /// <param name="commonObject">
        ///  Instance of type CallsOp
        /// </param>
        /// <param name="keyNumber">
        ///  Which key to query by. Use 0 for primary key.
        /// </param>
        /// <returns>
        ///  True if record exists, false if not.
        /// </returns>
        public bool Exists(ref Callsop commonObject, short keyNumber = 0) {
            // This has the same side effects as Get. On a hit commonObject is filled with the
            // stored record, and on a miss it is cleared.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        ///  Retrieves a matching record. Performs a "Get Equal" function.
        /// </summary>
        /// <param name="commonObject">
        ///  Instance of type CallsOp
        /// </param>
        /// <param name="keyNumber">
        ///  Which key to query by. Use 0 for primary key.
        /// </param>
        /// <returns>
        ///  True if match is found, false if not.
        /// </returns>
        public bool Get(ref Callsop commonObject, short keyNumber = 0) {
            // Any status other than Success, not just NoDataFound, counts as not found.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        /// <summary>
        ///  Retrieves a matching record. Performs a "Get Equal" function.
        /// </summary>
        /// <param name="commonObject">
        ///  Instance of type CallsOp
        /// </param>
        /// <param name="keyNumber">
        ///  Which key to query by. Use 0 for primary key.
        /// </param>
        /// <returns>
        ///  Btrieve Status Code.  Returns NoDataFound if the record doesn't exist
        /// </returns>
        public BtrStatus GetEqual(ref Callsop commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///  Retrieves the first record using the specified key number Performs a "Get First" function.
        /// </summary>
        /// <param name="commonObject">
        ///  Instance of type CallsOp
        /// </param>
        /// <param name="keyNumber">
        ///  Which key to query by. Use 0 for primary key.
        /// </param>
        /// <returns>
        ///  Btrieve Status Code.  Returns NoDataFound if the record doesn't exist
        /// </returns>
        public BtrStatus GetFirst(ref Callsop commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        ///  Retrieves the next higher record using the specified key number. Performs a "Get Greater Than" function.
        /// </summary>
        /// <param name="commonObject">
        ///  Instance of type CallsOp
        /// </param>
        /// <param name="keyNumber">
        ///  Which key to query by. Use 0 for primary key.
        /// </param>
        /// <returns>
        ///  Btrieve Status Code.  Returns NoDataFound if the record doesn't exist
        /// </returns>
        public BtrStatus GetGreater(ref Callsop commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        ///  Retrieves the an exact match or the next higher record using the specified key number. Performs a "Get Greater or Equal" function.
        /// </summary>
        /// <param name="commonObject">
        ///  Instance of type CallsOp
        /// </param>
        /// <param name="keyNumber">
        ///  Which key to query by. Use 0 for primary key.
        /// </param>
        /// <returns>
        ///  Btrieve Status Code.  Returns NoDataFound if the record doesn't exist
        /// </returns>
        public BtrStatus GetGreaterOrEqual(ref Callsop commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///  Retrieves the last record using the specified key number Performs a "Get Last" function.
        /// </summary>
        /// <param name="commonObject">
        ///  Instance of type CallsOp
        /// </param>
        /// <param name="keyNumber">
        ///  Which key to query by. Use 0 for primary key.
        /// </param>
        /// <returns>
        ///  Btrieve Status Code.  Returns NoDataFound if the record doesn't exist
        /// </returns>
        public BtrStatus GetLast(ref Callsop commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        ///  Retrieves the next lower record using the specified key number. Performs a "Get Less Than" function.
        /// </summary>
        /// <param name="commonObject">
        ///  Instance of type CallsOp
        /// </param>
        /// <param name="keyNumber">
        ///  Which key to query by. Use 0 for primary key.
        /// </param>
        /// <returns>
        ///  Btrieve Status Code.  Returns NoDataFound if the record doesn't exist
        /// </returns>
        public BtrStatus GetLess(ref Callsop commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        ///  Retrieves the an exact match or the next lower record using the specified key number. Performs a "Get Less or Equal" function.
        /// </summary>
        /// <param name="commonObject">
        ///  Instance of type CallsOp
        /// </param>
        /// <param name="keyNumber">
        ///  Which key to query by. Use 0 for primary key.
        /// </param>
        /// <returns>
        ///  Btrieve Status Code.  Returns NoDataFound if the record doesn't exist
        /// </returns>
        public BtrStatus GetLessOrEqual(ref Callsop commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///  Provides a list of records in the file.  The object passed in will be
        ///  used as criteria for the query. If a value is specified for the object, it
        ///  will filter the list based on the supplied criteria.  If no criteria is supplied,
        ///  an empty list will be returned.
        /// </summary>
        /// <param name="commonObject">
        ///  An instance of type CallsOp
        /// </param>
        /// <param name="keyNumber">
        ///  Which key to query by. Use 0 for primary key.
        /// </param>
        /// <returns>
        ///  List of instances of type CallsOp.
        /// </returns>
        public List<Callsop> GetList(Callsop commonObject, short keyNumber) {
            // A keyNumber of -1 lists every record and ignores commonObject, so null is accepted
            // there. Keys 0 and 1 filter by the fields of that key. Any other value below -1 is
            // rejected here.
            if (keyNumber < -1) {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var toReturn = new List<Callsop>();
            var match = true;

            if (keyNumber == -1) {
                _btrStatus = _datFile.GetFirst();
            }
            else {
                if (commonObject == null) {
                    throw new ArgumentNullException("commonObject");
                }
                // Load the criteria into the record buffer so the Get Greater or Equal seek starts
                // at the first key value not below them.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Records come back in key order, so the walk stops at the first record that does not
            // match rather than skipping it. A failed read ends the walk too. For example, with
            // CallReason "FIRE" and blank Jur and Seq, every record whose reason is FIRE comes
            // back, and the walk ends at the first record with a different reason.
            while ((_btrStatus == BtrStatus.Success) && (match)) {
                // queryObject holds only the record just read, for comparing with the criteria.
                // The object added to the list comes from GetRecordData.
                using (var queryObject = new Callsop()) {
                    queryObject.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber) {
                        case -1:
                            toReturn.Add(GetRecordData());
                            break;
                        case 0:
                            // The CallReason comparison trims and ignores case, and a match on it
                            // is always required. Jur and Seq narrow the result only when the
                            // criteria give a non-blank value.
                            if (queryObject.CallReason.Trim().ToUpper() == commonObject.CallReason.Trim().ToUpper()) {
                                if ((queryObject.Jur.Trim().ToUpper() != commonObject.Jur.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.Jur.Trim()))) {
                                    match = false;
                                    // This break leaves the switch, not the loop. One more GetNext
                                    // still runs below, and then the loop ends because match is
                                    // false.
                                    break;
                                }
                                if ((queryObject.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.Seq.Trim()))) {
                                    match = false;
                                    break;
                                }
                                toReturn.Add(GetRecordData());
                            }
                            else {
                                match = false;
                            }
                            break;

                        case 1:
                            // For key 1, ModifiedDate must match. ModifiedTime narrows the result
                            // only when the criteria give a non-blank value.
                            if (queryObject.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper()) {
                                if ((queryObject.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()) && (!String.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))) {
                                    match = false;
                                    break;
                                }
                                toReturn.Add(GetRecordData());
                            }
                            else {
                                match = false;
                            }

                            break;
                        default:
                            // Key numbers above 1 reach this throw only when the first seek
                            // succeeded. If it failed, the loop never runs and an empty list is
                            // returned without an exception.
                            throw new ArgumentException(String.Concat("Invalid keyNumber parameter specified.  Key[", keyNumber.ToString(), "]"));
                    }
                }
                // Key -1 started with the keyless GetFirst, so it continues with the keyless
                // GetNext. Keyed walks continue on the same key they started with.
                if (keyNumber == -1) {
                    _btrStatus = _datFile.GetNext();
                }
                else {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return toReturn;
        }

        /// <summary>
        ///  Retrieves the next matching record.
        /// </summary>
        /// <param name="commonObject">
        ///  Instance of type CallsOp
        /// </param>
        /// <param name="keyNumber">
        ///  Which key to query by. Use 0 for primary key.
        /// </param>
        /// <returns>
        ///  Btrieve Status Code.  Returns NoDataFound if the record doesn't exist
        /// </returns>
        public BtrStatus GetNext(ref Callsop commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        ///  Retrieves the previous matching record.
        /// </summary>
        /// <param name="commonObject">
        ///  Instance of type CallsOp
        /// </param>
        /// <param name="keyNumber">
        ///  Which key to query by. Use 0 for primary key.
        /// </param>
        /// <returns>
        ///  Btrieve Status Code.  Returns NoDataFound if the record doesn't exist
        /// </returns>
        public BtrStatus GetPrevious(ref Callsop commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        ///  Retrieves the record associated with the current bookmark that was set in the last Get
        /// </summary>
        /// <param name="commonObject">
        ///  Instance of type CallsOp
        /// </param>
        /// <returns>
        ///  Btrieve Status Code.  Returns NoDataFound if the record doesn't exist
        /// </returns>
        /// <remarks>
        ///  Useful after getting LastInsertedUsedTimestamp after an insert
        /// </remarks>
        public BtrStatus GoToBookMark(ref Callsop commonObject) {
            // With no bookmark set, the status becomes NoCurrency and commonObject is left
            // untouched. It is cleared only when a read of a set bookmark fails.
            if (_datFile.BookmarkIsSet) {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.Success) {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else {
                    commonObject.tClearRec();
                }
            }
            else {
                _btrStatus = BtrStatus.NoCurrency;
            }
            return _btrStatus;
        }

        /// <summary>
        ///  Step first
        /// </summary>
        /// <param name="commonObject">
        ///  Instance of type CallsOp
        /// </param>
        /// <returns>
        ///  Btrieve Status Code.  Returns NoDataFound if the record doesn't exist
        /// </returns>
        public BtrStatus StepFirst(ref Callsop commonObject) {
            // Step operations move through the file in physical order without a key, so 0 here is
            // only a placeholder argument.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        /// <summary>
        ///  Step last
        /// </summary>
        /// <param name="commonObject">
        ///  Instance of type CallsOp
        /// </param>
        /// <returns>
        ///  Btrieve Status Code.  Returns NoDataFound if the record doesn't exist
        /// </returns>
        public BtrStatus StepLast(ref Callsop commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        /// <summary>
        ///  Step next
        /// </summary>
        /// <param name="commonObject">
        ///  Instance of type CallsOp
        /// </param>
        /// <returns>
        ///  Btrieve Status Code.  Returns NoDataFound if the record doesn't exist
        /// </returns>
        public BtrStatus StepNext(ref Callsop commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        /// <summary>
        ///  Step previous
        /// </summary>
        /// <param name="commonObject">
        ///  Instance of type CallsOp
        /// </param>
        /// <returns>
        ///  Btrieve Status Code.  Returns NoDataFound if the record doesn't exist
        /// </returns>
        public BtrStatus StepPrevious(ref Callsop commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }

        /// <summary>
        /// This builds a Callsop from whatever record is currently loaded in the file's record
        /// buffer.
        /// </summary>
        private Callsop GetRecordData() {
            var temp = new Callsop();
            temp.tRecBuffer = _datFile.Record.ValueRaw;
            return temp;
        }

        /// <summary>
        /// The caller's buffer is copied into the record buffer first, because the Get Equal,
        /// Greater and Less operations take their key values from it. On success the found record
        /// is copied back into commonObject. On any failure commonObject is cleared, so after a
        /// miss the caller no longer holds the search values. Step operations ignore keyNumber. An
        /// opcode not listed in the switch leaves the status from the previous call unchanged.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Callsop commonObject, short keyNumber = 0) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation) {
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

            if (_btrStatus == BtrStatus.Success) {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else {
                commonObject.tClearRec();
            }
            return _btrStatus;
        }
        #endregion

        #region Delete Methods

        /// <summary>
        ///  Deletes an existing record.
        /// </summary>
        /// <param name="commonObject">
        ///  An instance of type CallsOp
        /// </param>
        /// <param name="keyNumber">
        ///  Which key to query by. Use 0 for primary key.
        /// </param>
        /// <returns>
        ///  True if record deleted, false if error.
        /// </returns>
        public bool Delete(Callsop commonObject, short keyNumber = 0) {
            // DeleteLast removes the current record, and Exists is what makes the matching record
            // current. A miss returns false without deleting anything.
            if (Exists(ref commonObject, keyNumber)) {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.Success) {
                    return true;
                }
                else {
                    return false;
                }
            }

            return false;

        }
        #endregion

        #region Insert Methods

        /// <summary>
        ///  Inserts a new record.
        /// </summary>
        /// <param name="commonObject">
        ///  Instance of type CallsOp
        /// </param>
        /// <returns>
        ///  Btrieve Status Code.
        /// </returns>
        public BtrStatus Insert(ref Callsop commonObject) {
            // On success the record buffer is copied back, so any fields the file fills in on
            // insert reach the caller. On failure commonObject keeps the values it was given.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.Success) {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }
        #endregion

        #region InsertOrUpdate Methods

        /// <summary>
        ///  Inserts a new record or updates the existing one.
        /// </summary>
        /// <param name="commonObject">
        ///  An instance of type CallsOp
        /// </param>
        /// <param name="keyNumber">
        ///  Which key to query by. Use 0 for primary key.
        /// </param>
        /// <returns>
        ///  True if record inserted or updated, false if issue
        /// </returns>
        public bool InsertOrUpdate(Callsop commonObject, short keyNumber = 0) {
            // Copy the caller's values before calling Exists. On a hit, Exists overwrites
            // commonObject with the stored record, and on a miss it clears it. Writing the copy
            // makes sure the caller's values, not the stored or blank ones, are what gets saved.
            // Exists also leaves the file positioned on the matching record, which the Update
            // below relies on.
            var objectCopy = new Callsop();
            objectCopy.tRecBuffer = commonObject.tRecBuffer;

            // if record exists, perform an update
            if (Exists(ref commonObject, keyNumber)) {
                // Update writes over the record that Exists just made current.
                return Update(ref objectCopy) == BtrStatus.Success;
            }
            // record doesn't exist, perform an insert
            return Insert(ref objectCopy) == BtrStatus.Success;
        }
        #endregion

        #region Save Methods

        /// <summary>
        ///  Saves a record and locks it with a multi lock. This method will perform an Update if a current record exists, otherwise it will perform an Insert.
        /// </summary>
        /// <param name="commonObject">
        ///  An instance of type CallsOp
        /// </param>
        /// <param name="keyNumber">
        ///  Which key to query by. Use 0 for primary key.
        /// </param>
        /// <returns>
        ///  Btrieve Status Code.
        /// </returns>
        public BtrStatus SaveAndLockMulti(Callsop commonObject, short keyNumber = 0) {
            return Save(commonObject, keyNumber, BtrOpCode.MultipleNoWaitLock);
        }

        /// <summary>
        ///  Saves a record and locks it with a single lock. This method will perform an Update if a current record exists, otherwise it will perform an Insert.
        /// </summary>
        /// <param name="commonObject">
        ///  An instance of type CallsOp
        /// </param>
        /// <param name="keyNumber">
        ///  Which key to query by. Use 0 for primary key.
        /// </param>
        /// <returns>
        ///  Btrieve Status Code.
        /// </returns>
        public BtrStatus SaveAndLockSingle(Callsop commonObject, short keyNumber = 0) {
            return Save(commonObject, keyNumber, BtrOpCode.SingleNoWaitLock);
        }

        /// <summary>
        ///  Updates an existing record.
        /// </summary>
        /// <param name="commonObject">
        ///  An instance of type CallsOp
        /// </param>
        /// <returns>
        ///  Btrieve Status Code.
        /// </returns>
        public BtrStatus Update(ref Callsop commonObject) {
            // An update applies to the current record, so a successful read of that record on this
            // instance must come first. On failure commonObject keeps the values it was given.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.Success) {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Whether this updates or inserts depends only on the status of whatever file operation
        /// ran last, not on a lookup made here. A caller wanting an update must have just done a
        /// successful Get on this instance; any failed or missing prior call leads to an insert.
        /// Only the insert path takes a lock; a successful update never locks. Allowed lock types
        /// are Invalid (no lock), SingleNoWaitLock and MultipleNoWaitLock.
        /// </summary>
        private BtrStatus Save(Callsop commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Invalid) {
            // Check for invalid lock types
            if ((lockType != BtrOpCode.Invalid) && (lockType != BtrOpCode.SingleNoWaitLock) && (lockType != BtrOpCode.MultipleNoWaitLock)) {
                throw new ArgumentOutOfRangeException("lockType");
            }

            // Update or insert the record using the object as a guide
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // If the last operation succeeded, then perform an update
            if (_btrStatus == BtrStatus.Success) {
                _btrStatus = _datFile.UpdateRecord();
            }
            // Otherwise perform an insert
            else {
                _btrStatus = _datFile.InsertRecord();

                // If we're doing a locked record insert, do an appropriate call now
                if (_btrStatus == BtrStatus.Success) {
                    switch (lockType) {
                        // Lock a single record
                        case BtrOpCode.SingleNoWaitLock:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        // Lock multiple records
                        case BtrOpCode.MultipleNoWaitLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }
        #endregion

        #region Lock Methods

        /// <summary>
        ///  Locks an existing record in multi lock mode
        /// </summary>
        /// <param name="commonObject">
        ///  An instance of type CallsOp
        /// </param>
        /// <param name="keyNumber">
        ///  Which key to query by. Use 0 for primary key.
        /// </param>
        /// <returns>
        ///  True if lock successful, false if not.
        /// </returns>
        public bool LockMultiRecord(ref Callsop commonObject, short keyNumber) {
            // The record buffer is copied back into commonObject whatever the status. A record or
            // file already held by someone else raises RecordLockedException instead of returning
            // false. Any other failure returns false.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked) {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Success;
        }

        /// <summary>
        ///  Locks an existing record in single lock mode
        /// </summary>
        /// <param name="commonObject">
        ///  An instance of type CallsOp
        /// </param>
        /// <param name="keyNumber">
        ///  Which key to query by. Use 0 for primary key.
        /// </param>
        /// <returns>
        ///  True if lock successful, false if not.
        /// </returns>
        public bool LockSingleRecord(ref Callsop commonObject, short keyNumber) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // The lock attempt has already run when this check is made. A lock held by another
            // user raises an exception, and every other outcome returns the success test below.
            if (RecordWasLocked) {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return _btrStatus == BtrStatus.Success;
        }
        #endregion
    }
}
