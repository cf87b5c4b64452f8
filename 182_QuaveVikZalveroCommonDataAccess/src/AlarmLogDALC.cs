namespace QuaveVik.Zalvero.Common.DataAccess {
    using System;
    using System.Collections.Generic;
    using System.IO;

    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;

    /// <summary>
    /// This class provides data access to AlarmLog type dat files to aid in moving data to/from the dat file and its cooresponding
    /// object.
    /// </summary>
    public class AlarmLogDALC : _BaseDALC {

#region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AlarmLogDALC"/> class to provide access to a dat file.
        /// Exception are thrown if the dat file does not exist or any other I/O error ocurs.
        /// </summary>
        /// <param name="datFileName">File name including fully path of the btrieve DAT file</param>
        /// <param name="userId">The user.</param>
        /// <param name="enableTimestamp">if set to <c>true</c> [enable timestamp].</param>
        /// <param name="accessMode">The access mode.</param>
        /// <param name="cacheTimeout">The cache timeout.</param>
        /// <param name="systemId">The system id.</param>
        public AlarmLogDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ") {
            // The constructor turns a failed open into an exception, so an instance built this way
            // always has its file open. A missing file gives FileNotFoundException and any other
            // status gives IOException carrying that status.
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus) {
                case BtrStatus.NoError:
                    break;

                // Kept apart from the default case so callers can catch FileNotFoundException and
                // handle a missing file on its own.
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AlarmLogDALC"/> class.
        /// </summary>
        public AlarmLogDALC() {
        }

        /// <summary>
        /// Opens a DAT file using the specified access mode and cache timeout.
        /// WARNING: DO NOT WRITE TO A LIVE DAT FILE (that is part of a live system)
        /// in exclusive mode as it may cause record and file locks in other programs
        /// to fail.
        /// </summary>
        /// <param name="datFileName">File name including fully path of the btrieve DAT file</param>
        /// <param name="accessMode">The access mode.</param>
        /// <param name="cacheTimeout">The cache timeout.</param>
        /// <param name="enableTimestamp">if set to <c>true</c> [enable timestamp].</param>
        /// <param name="userId">The user.</param>
        /// <param name="systemId">The system id.</param>
        /// <returns> A <see cref="BtrStatus"/></returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is also kept in _btrStatus because Save later reads it to choose between
            // update and insert.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, 116, 124, 128, -1);
            return _btrStatus;
        }
#endregion Constructors

#region Public Methods

#region Get Operations

        /// <summary>
        /// Determines whether the specified record exists based upon the the specified key number.  Less efficient than btrieve call that is provided at
        /// the service level as well.
        /// </summary>
        /// <param name="commonObject">The common object eg. a <see cref="AlarmLog"/> Type.</param>
        /// <param name="keyNumber">The key number to check for.</param>
        /// <returns>Returns <c>true</c> if the record exists, otherwise it returns a <c>false</c></returns>
        public bool Exists(ref AlarmLog commonObject, short keyNumber = 0) {

            // Same as Get, so it has the same side effect: the object is overwritten with the
            // stored record on a hit and cleared on a miss. Delete and InsertOrUpdate rely on the
            // file position this call leaves.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a record using a the specified key number through an 'EqualTo' search.
        /// </summary>
        /// <param name="commonObject">The common object eg. a <see cref="AlarmLog"/> At a minimum, the key has to be filled at a minimum.</param>
        /// <param name="keyNumber">The key number to use.</param>
        /// <returns> The <see cref="BtrStatus"/>Returns <c>true</c> if the desired object exists.</returns>
        public bool Get(ref AlarmLog commonObject, short keyNumber = 0) {

            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        /// <summary>
        /// Retrieves a record using a 'EqualTo' search.
        /// If the parameter is not supplied the seach will be based upon buffer 0, item 0.
        /// </summary>
        /// <param name="commonObject">The common object eg. a <see cref="AlarmLog"/> Type.</param>
        /// <param name="keyNumber">The key number to use.</param>
        /// <returns> The <see cref="BtrStatus"/>Returns <c>true</c> if the desired object exists.</returns>
        public BtrStatus GetEqual(ref AlarmLog commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.B_GETEQUAL, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Locates the first record. This is a positional operation.
        /// </summary>
        /// <param name="commonObject">The common object eg. a <see cref="AlarmLog"/> Type.</param>
        /// <param name="keyNumber">The key number to use.</param>
        /// <returns> The <see cref="BtrStatus"/>Returns <c>true</c> if the desired object exists.</returns>
        public BtrStatus GetFirst(ref AlarmLog commonObject, short keyNumber = 0) {

            return ExecuteBtrieveGetOperation(BtrOpCode.B_GETFIRST, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a record using 'GreaterThan' key based search.
        /// </summary>
        /// <param name="commonObject">The common object eg. a <see cref="AlarmLog"/> Type.</param>
        /// <param name="keyNumber">The key number to use.</param>
        /// <returns> The <see cref="BtrStatus"/>Returns <c>true</c> if the desired object exists.</returns>
        public BtrStatus GetGreater(ref AlarmLog commonObject, short keyNumber = 0) {

            return ExecuteBtrieveGetOperation(BtrOpCode.B_GETGREATER, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a record using a 'GreaterOrEqual' key based search type.
        /// </summary>
        /// <param name="commonObject">The common object eg. a <see cref="AlarmLog"/> Type.</param>
        /// <param name="keyNumber">The key number to use.</param>
        /// <returns> The <see cref="BtrStatus"/>Returns <c>true</c> if the desired object exists.</returns>
        public BtrStatus GetGreaterOrEqual(ref AlarmLog commonObject, short keyNumber = 0) {

            return ExecuteBtrieveGetOperation(BtrOpCode.B_GETGREATEROREQUAL, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Locates the last record using the specific index (positional operation). This is
        /// not an index-based find operation.
        /// </summary>
        /// <param name="commonObject">The common object eg. a <see cref="AlarmLog"/> Type.</param>
        /// <param name="keyNumber">The key number to use.</param>
        /// <returns> The <see cref="BtrStatus"/>Returns <c>true</c> if the desired object exists.</returns>
        public BtrStatus GetLast(ref AlarmLog commonObject, short keyNumber = 0) {

            return ExecuteBtrieveGetOperation(BtrOpCode.B_GETLAST, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a record using a 'LessThan' key based search type.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number to use.</param>
        /// <returns> The <see cref="BtrStatus"/>Returns <c>true</c> if the desired object exists.</returns>
        public BtrStatus GetLess(ref AlarmLog commonObject, short keyNumber = 0) {

            return ExecuteBtrieveGetOperation(BtrOpCode.B_GETLESS, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a record using a 'LessThanOrEqual' key based search type.
        /// </summary>
        /// <param name="commonObject">The common object eg. a <see cref="AlarmLog"/> Type.</param>
        /// <param name="keyNumber">The key number to use.</param>
        /// <returns> The <see cref="BtrStatus"/>Returns <c>true</c> if the desired object exists.</returns>
        public BtrStatus GetLessOrEqual(ref AlarmLog commonObject, short keyNumber = 0) {

            return ExecuteBtrieveGetOperation(BtrOpCode.B_GETLESSOREQUAL, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Creates a return list of all items matching the specified criteria in the commonObject,
        /// starting at the first record whose key is greater than or equal to the search key.
        /// </summary>
        /// <param name="commonObject">The common object eg. a <see cref="AlarmLog"/> At a minimum, the index fields that need to be populated.</param>
        /// <param name="keyNumber">The key number to use.</param>
        /// <returns> Returns a List of type <see cref="AlarmLog"/></returns>
        /// <exception cref="System.ArgumentNullException"> Thrown when commonObject is null and the key is not -1.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException"> Thrown when the keyNumber is less than -1.</exception>
        public List<AlarmLog> GetList(AlarmLog commonObject, short keyNumber) {
            // Key -1 means "every record" and is the only value for which commonObject may be
            // null.
            if (keyNumber < -1) {
                throw new ArgumentOutOfRangeException("keyNumber");
            } else if (commonObject == null && keyNumber != -1) {
                throw new ArgumentNullException("commonObject");
            }

            // If the opening read fails, the empty list is returned. An unsupported key number
            // then returns empty instead of throwing, because the key check sits inside the loop.
            List<AlarmLog> objectList = new List<AlarmLog>();

            //Mark is for both the init get call and the skip miss call
            Boolean loopCheck = true;

            // Key -1 walks the whole file in key 0 order from the first record. Any other key
            // starts at the first record at or after the search key.
            if (keyNumber == -1) {
                _btrStatus = _datFile.GetFirst(0);
            } else {
                // The search key is read from the record buffer, so the caller's buffer must be
                // loaded before the positioning call.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber); //Set the begining to whatever the input key is
            }

            while (_btrStatus == BtrStatus.NoError &&
                loopCheck == true) {
                using (var tmpObject = new AlarmLog()) {

                    tmpObject.tRecBuffer = _datFile.Record.ValueRaw;

                    // Matching is case-insensitive and ignores surrounding spaces. Records come
                    // back in key order, so the first record that fails the test ends the whole
                    // list and later records are never examined.
                    switch (keyNumber) {
                        case -1: //Get all records
                            objectList.Add(this.GetRecordData());

                            break;

                        // Troop must always match, even when blank in the search object. Barracks,
                        // ForDate, ForTime and BoxNum are only compared when non-blank, so a blank
                        // field matches any value.
                        case 0: //Troop (string), Barracks (string), ForDate (string), ForTime (string), BoxNum (string)
                            if (tmpObject.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper()) {
                                if (tmpObject.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Barracks.Trim())) {
                                    loopCheck = false;
                                    // This break only leaves the switch. The loop still reads the
                                    // next record below and ends on the following loopCheck test,
                                    // so the file position ends one record past the last one
                                    // examined.
                                    break;
                                }

                                if (tmpObject.ForDate.Trim().ToUpper() != commonObject.ForDate.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.ForDate.Trim())) {
                                    loopCheck = false;
                                    break;
                                }

                                if (tmpObject.ForTime.Trim().ToUpper() != commonObject.ForTime.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.ForTime.Trim())) {
                                    loopCheck = false;
                                    break;
                                }

                                if (tmpObject.BoxNum.Trim().ToUpper() != commonObject.BoxNum.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.BoxNum.Trim())) {
                                    loopCheck = false;
                                    break;
                                }

                                objectList.Add(this.GetRecordData());
                            } else {
                                loopCheck = false;
                            }

                            break;
                        // Only ModifiedDate must always match. A blank ModifiedTime matches any
                        // time.
                        case 1://ModifiedDate (string), ModifiedTime (string)
                            if (tmpObject.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper()) {
                                if (tmpObject.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.ModifiedTime.Trim())) {
                                    loopCheck = false;
                                    break;
                                }

                                objectList.Add(this.GetRecordData());
                            } else {
                                loopCheck = false;
                            }

                            break;
                        // Reached only after a record was read, so an invalid key on an empty
                        // result set does not throw.
                        default:

                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }

                }

                // Stepping must use the same key the search started on, or the order would no
                // longer match the comparisons above.
                if (keyNumber == -1) {
                    _btrStatus = _datFile.GetNext(0);
                } else {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return objectList;
        }

        /// <summary>
        /// Retrieves the next record based on the specific a key.
        /// </summary>
        /// <param name="commonObject">The common object eg. a <see cref="AlarmLog"/> Type.</param>
        /// <param name="keyNumber">The key number to use.</param>
        /// <returns> The <see cref="BtrStatus"/>Returns <c>true</c> if the desired object exists.</returns>
        public BtrStatus GetNext(ref AlarmLog commonObject, short keyNumber = 0) {

            return ExecuteBtrieveGetOperation(BtrOpCode.B_GETNEXT, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the previous record using the current index. (Positional operation).
        /// </summary>
        /// <param name="commonObject">The common object eg. a <see cref="AlarmLog"/> Type.</param>
        /// <param name="keyNumber">The key number to use.</param>
        /// <returns> The <see cref="BtrStatus"/>Returns <c>true</c> if the desired object exists.</returns>
        public BtrStatus GetPrevious(ref AlarmLog commonObject, short keyNumber = 0) {

            return ExecuteBtrieveGetOperation(BtrOpCode.B_GETPREVIOUS, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the record at the bookmarked position of the file.
        /// </summary>
        /// <param name="commonObject">The common object eg. a <see cref="AlarmLog"/> which would then be populated.</param>
        /// <returns> The <see cref="BtrStatus"/> of the operation; an invalid record address status when no bookmark is set.</returns>
        public BtrStatus GoToBookMark(ref AlarmLog commonObject) {
            // The bookmark's own key number is passed so that later Next or Previous calls follow
            // the index the bookmark was taken on.
            if (this._datFile.BookmarkIsSet) {
                _btrStatus = _datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError) {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                } else {
                    commonObject.tClearRec();
                }
            } else {
                // No file call is made without a bookmark. The object is left as it was, unlike
                // the failed-read path above.
                _btrStatus = BtrStatus.InvalidRecordAddress;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Locates the first record of a file. This is a Positional Operation.
        /// No comparisons are made.  After optionally re-establishing position through this operation, you can
        /// call Step-First again to go to the first record within the file or
        /// call Step-Last to go to the last record within the file or
        /// call Step-Next to go to the next record within the file or
        /// call Step-Previous to go to the previous record within the file.
        /// </summary>
        /// <param name="commonObject">The common object eg. a <see cref="AlarmLog"/> Type.</param>
        /// <returns> The <see cref="BtrStatus"/>Returns <c>true</c> if the desired object exists.</returns>
        public BtrStatus StepFirst(ref AlarmLog commonObject) {

            return ExecuteBtrieveGetOperation(BtrOpCode.B_STEPFIRST, ref commonObject);
        }

        /// <summary>
        /// Locates the last record of a file. This is a Positional Operation.
        /// No comparisons are made.  After optionally re-establishing position through this operation, you can
        /// call Step-Last again to go to the last record within the file or
        /// call Step-First to go to the first record within the file or
        /// call Step-Next to go to the next record within the file or
        /// call Step-Previous to go to the previous record within the file.
        /// </summary>
        /// <param name="commonObject">The common object eg. a <see cref="AlarmLog"/> Type.</param>
        /// <returns> The <see cref="BtrStatus"/>Returns <c>true</c> if the desired object exists.</returns>
        public BtrStatus StepLast(ref AlarmLog commonObject) {

            return ExecuteBtrieveGetOperation(BtrOpCode.B_STEPLAST, ref commonObject);
        }

        /// <summary>
        /// Finds the next record in the file. This is a Positional Operation.
        /// No comparisons are made.  After optionally re-establishing position through this operation, you can
        /// call Step-Next again to go to the last record within the file or
        /// call Step-First to go to the first record within the file or
        /// call Step-Last to go to the next record within the file or
        /// call Step-Previous to go to the previous record within the file.
        /// </summary>
        /// <param name="commonObject">The common object eg. a <see cref="AlarmLog"/> Type.</param>
        /// <returns> The <see cref="BtrStatus"/>Returns <c>true</c> if the desired object exists.</returns>
        public BtrStatus StepNext(ref AlarmLog commonObject) {

            return ExecuteBtrieveGetOperation(BtrOpCode.B_STEPNEXT, ref commonObject);
        }

        /// <summary>
        /// Finds the previous record in the file. This is a Positional Operation.
        /// No comparisons are made.  After optionally re-establishing position through this operation, you can
        /// call Step-Previous again to go to the previous record within the file or
        /// call Step-First to go to the first record within the file or
        /// call Step-Last to go to the next record within the file or
        /// call Step-Next to go to the last record within the file.
        /// </summary>
        /// <param name="commonObject">The common object eg. a <see cref="AlarmLog"/> Type.</param>
        /// <returns> The <see cref="BtrStatus"/>Returns <c>true</c> if the desired object exists.</returns>
        public BtrStatus StepPrevious(ref AlarmLog commonObject) {

            return ExecuteBtrieveGetOperation(BtrOpCode.B_STEPPREVIOUS, ref commonObject);
        }

        /// <summary>
        /// Builds an object from the current record buffer of the data file.
        /// </summary>
        /// <returns> Returns a <see cref="AlarmLog"/> type populated with the data that was fetched.</returns>
        private AlarmLog GetRecordData() {
            // Copies the current file buffer into a new object, so each list entry holds its own
            // record data.
            var tmpObject = new AlarmLog();
            tmpObject.tRecBuffer = _datFile.Record.ValueRaw;
            return tmpObject;
        }

        /// <summary>
        /// Executes the actual btrieve fetch commands.
        /// </summary>
        /// <param name="operation">The <see cref="BtrOpCode"/> to use.</param>
        /// <param name="commonObject">The common object eg. a <see cref="AlarmLog"/> Type.</param>
        /// <param name="keyNumber">The key number to use.</param>
        /// <returns>Returns the current status of the I/O operation</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AlarmLog commonObject, short keyNumber = 0) {
            // Key-based gets take their search value from the record buffer, so the caller's
            // object is copied in first. Step operations ignore it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation) {
                case BtrOpCode.B_GETEQUAL:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.B_GETFIRST:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.B_GETGREATER:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.B_GETGREATEROREQUAL:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.B_GETLAST:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.B_GETLESS:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.B_GETLESSOREQUAL:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.B_GETNEXT:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.B_GETPREVIOUS:
                    _btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                case BtrOpCode.B_STEPFIRST:
                    _btrStatus = _datFile.StepFirst();
                    break;
                case BtrOpCode.B_STEPLAST:
                    _btrStatus = _datFile.StepLast();
                    break;
                case BtrOpCode.B_STEPNEXT:
                    _btrStatus = _datFile.StepNext();
                    break;
                case BtrOpCode.B_STEPPREVIOUS:
                    _btrStatus = _datFile.StepPrevious();
                    break;
                // An opcode not listed here makes no file call and returns whatever status the
                // previous operation left.
                default:
                    break;
            }
            // On any failure the object is cleared, so a caller never sees its search values
            // mistaken for a found record.
            if (_btrStatus == BtrStatus.NoError) {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            } else {
                commonObject.tClearRec();
            }
            return _btrStatus;
        }
#endregion Get Operations

#region Update/Save/Insert Operations

        /// <summary>
        /// Deletes the specified alarm log record.
        /// </summary>
        /// <param name="commonObject">The common object eg. a <see cref="AlarmLog"/> Type.</param>
        /// <param name="keyNumber">The key number to use.</param>
        /// <returns> <c>true</c> if the record was found and deleted.</returns>
        public bool Delete(AlarmLog commonObject, short keyNumber = 0) {

            // Exists positions the file on the matching record. DeleteLast then removes that
            // record, so nothing may touch the file between the two calls. The caller's object is
            // overwritten with the stored record or cleared.
            if (Exists(ref commonObject, keyNumber) == true) {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError) {
                    return true;
                }
                // Found but not deleted. The cause is left in _btrStatus.
                return false;
            }

            return false;
        }

        /// <summary>
        /// Inserts a new <see cref="AlarmLog"/> record into the dat file it does not lock the record while it is doing this.
        /// </summary>
        /// <param name="commonObject">The common object eg. a <see cref="AlarmLog"/> Type.</param>
        /// <returns> The <see cref="BtrStatus"/>Returns <c>true</c> if the desired object exists.</returns>
        public BtrStatus Insert(ref AlarmLog commonObject) {//Updates the database but doesn't lock it
            // Unlike the get operations, a failed insert leaves the caller's object unchanged.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError) {
                // The object is refreshed from the buffer as the engine left it after the write.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Inserts or updates a <see cref="AlarmLog"/> record into the dat file it does not lock the record while it is doing this.
        /// </summary>
        /// <param name="commonObject">The common object eg. a <see cref="AlarmLog"/> Type.</param>
        /// <param name="keyNumber">The key number to use.</param>
        /// <returns> The <see cref="BtrStatus"/>Returns <c>true</c> if the desired object exists.</returns>
        public bool InsertOrUpdate(AlarmLog commonObject, short keyNumber = 0) {
            // Exists overwrites or clears commonObject, so the caller's values are copied first
            // and the copy is what gets written.
            AlarmLog tmpObject = new AlarmLog();
            tmpObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber)) {
                // The update applies to the record Exists just positioned on.
                return this.Update(ref tmpObject) == BtrStatus.NoError;
            } else {
                return this.Insert(ref tmpObject) == BtrStatus.NoError;
            }
        }

        /// <summary>
        /// Locks a <see cref="AlarmLog"/> record with a multiple record lock, then calls save to update or insert.
        /// </summary>
        /// <param name="commonObject">The common object eg. a <see cref="AlarmLog"/> Type.</param>
        /// <param name="keyNumber">The key number to use.</param>
        /// <returns> The <see cref="BtrStatus"/>Returns <c>true</c> if the desired object exists.</returns>
        public BtrStatus SaveAndLockMulti(AlarmLog commonObject, short keyNumber = 0) {
            // B_GET_SINGLE_WAIT is the value Save maps to LockMultiRecord.
            return Save(commonObject, keyNumber, BtrOpCode.B_GET_SINGLE_WAIT);
        }

        /// <summary>
        /// Locks a single <see cref="AlarmLog"/> record into the dat file, then calls save to update or insert.
        /// </summary>
        /// <param name="commonObject">The common object eg. a <see cref="AlarmLog"/> Type.</param>
        /// <param name="keyNumber">The key number to use.</param>
        /// <returns> The <see cref="BtrStatus"/>Returns <c>true</c> if the desired object exists.</returns>
        public BtrStatus SaveAndLockSingle(AlarmLog commonObject, short keyNumber = 0) {
            // B_GET_DIRECT_WAIT is the value Save maps to LockSingleRecord.
            return Save(commonObject, keyNumber, BtrOpCode.B_GET_DIRECT_WAIT);
        }

        /// <summary>
        /// Updates a currently existing <see cref="AlarmLog"/> record.
        /// </summary>
        /// <param name="commonObject">The common object eg. a <see cref="AlarmLog"/> Type.</param>
        /// <returns> The <see cref="BtrStatus"/>Returns <c>true</c> if the desired object exists.</returns>
        public BtrStatus Update(ref AlarmLog commonObject) {
            // Updates the record at the current file position, so a get or lock on the same record
            // must come first.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.NoError) {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Updates or inserts a <see cref="AlarmLog"/> record into the dat file, locking an inserted record as requested.
        /// </summary>
        /// <param name="commonObject">The common object eg. a <see cref="AlarmLog"/> Type.</param>
        /// <param name="keyNumber">The key number to use.</param>
        /// <param name="lockType">Determines whether a single or multi record lock is performed on insert operation.  Single or multi key value must be provided before calling
        /// this method.</param>
        /// <returns> The <see cref="BtrStatus"/>Returns <c>true</c> if the desired object exists.</returns>
        private BtrStatus Save(AlarmLog commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.B_INSERT) {
            // Only these three opcodes are accepted. B_INSERT means the inserted record is not
            // locked.
            if (lockType != BtrOpCode.B_INSERT &&
                lockType != BtrOpCode.B_GET_DIRECT_WAIT &&
                lockType != BtrOpCode.B_GET_SINGLE_WAIT) {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice between update and insert rests on the status left by the last operation
            // on this instance. An existing record is only updated when a successful get or lock
            // came right before. After any failed call, this inserts instead.
            if (_btrStatus == BtrStatus.NoError) {
                _btrStatus = _datFile.UpdateRecord(-1);
            } else {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError) {
                    // The insert has already been written when this runs. A RecordLockedException
                    // from the lock call therefore leaves the new record in the file, and the
                    // lock's boolean result is not used.
                    switch (lockType) {
                        case BtrOpCode.B_GET_DIRECT_WAIT:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.B_GET_SINGLE_WAIT:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default:
                            break;
                    }
                }
            }

            return _btrStatus;
        }
#endregion Update/Save/Insert Operations

#region Locking Operations
        /// <summary>
        /// Locks the multi record.  It algorithmically determines whether the record has changed
        /// (the first time the Lock Multi is called, it will set the record buffer to it's passed
        /// values, after that, it will copy from the buffer IF the record has not changed, otherwise
        /// it will copy the data from the file).  This allows for the multiple call hit that is associated
        /// with multi-lock.
        /// </summary>
        /// <param name="commonObject">The common object eg. a <see cref="AlarmLog"/> Type.</param>
        /// <param name="keyNumber">The key number to use.</param>
        /// <returns>
        ///   <c>True</c> [locked multi record], otherwise <c>false</c>.
        /// </returns>
        public bool LockMultiRecord(ref AlarmLog commonObject, short keyNumber) {//Needs to call LockMultiRecord process

            // The caller's buffer supplies the key used to find and lock the record.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // Copied back whatever the status, so the object shows the buffer as the lock call
            // left it.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record held by another user is reported by throwing rather than by returning
            // false. A false return means some other failure, which is kept in _btrStatus.
            if (RecordWasLocked) {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.NoError);
        }

        /// <summary>
        /// Locks the single record.  It algorithmically determines whether the record has changed
        /// (the first time the Lock Multi is called, it will set the record buffer to it's passed
        /// values, after that, it will copy from the buffer IF the record has not changed, otherwise
        /// it will copy the data from the file).  This allows for the multiple call hit that is associated
        /// with multi-lock.
        /// </summary>
        /// <param name="commonObject">The common object eg. a <see cref="AlarmLog"/> Type.</param>
        /// <param name="keyNumber">The key number to use.</param>
        /// <returns>
        ///   <c>True</c> [locked single record], otherwise <c>false</c>.
        /// </returns>
        public bool LockSingleRecord(ref AlarmLog commonObject, short keyNumber) {//Needs to call LockSingleRecord process

            // The caller's buffer supplies the key used to find and lock the record.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // Copied back whatever the status, so the object shows the buffer as the lock call
            // left it.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A record held by another user is reported by throwing rather than by returning
            // false. A false return means some other failure, which is kept in _btrStatus.
            if (RecordWasLocked) {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.NoError);
        }

#endregion Locking Operations

#endregion Public Methods
    }
}
