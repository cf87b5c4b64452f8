namespace QuaveVik.Zalvero.Common.DataAccess {
    using System;
    using System.Collections.Generic;
    using System.IO;

    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;
    using QuaveVik.Zalvero.Database;

    /// <summary>
    /// Data Access Layer Class for interfacing with the CODESAMS table.
    /// </summary>
    public class CODESAMSDALC : _BaseDALC {
        #region Construction/Destruction

        /// <summary>
        /// Initializes a new instance of the <see cref="T:CODESAMSDALC" /> class.
        /// </summary>
        public CODESAMSDALC() {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:CODESAMSDALC" /> class and attempts to open the .DAT file that
        /// the instance of the class will manage.
        /// </summary>
        /// <param name="datFileName">.DAT file name (I.E. CODESAMS.DAT)</param>
        /// <param name="userId">Optional User ID to be assigned as the Data Object's LastModifiedUser</param>
        /// <param name="enableTimestamp">Determines whether the user id is updated for this class or not.  Users of this
        /// class may toggle the state of this flag at any time without having to reopen the file or instantiate a new instance
        /// of the class.</param>
        /// <param name="accessMode">Determines if this instance will be performing any writes to the .DAT file...Default
        /// is <see cref="F:QuaveVik.Zalvero.Common.Enumerations.BtrFileMode.ReadOnly">BtrFileMode::ReadOnly</see>.  Users of this
        /// class may toggle between read-only and read/write modes at any time without having to reopen the file or
        /// instantiate a new instance of the class.</param>
        /// <param name="cacheTimeout">Enforces an optional timeout for the local data cache of the specified path.  The timeout
        /// value is in minutes.  A timeout value of -1 will remove any existing time setting.  A timeout value of 0 will
        /// immediately release and destroy the cache.</param>
        /// <param name="systemId">Optional System ID to be assigned as the Data Object's LastModifySysID</param>
        /// <exception cref="T:System.IO.IOException">
        /// Thrown when
        /// the specified .DAT file could not be opened.
        /// </exception>
        public CODESAMSDALC(string datFileName,
                            string userId = " ",
                            bool enableTimestamp = true,
                            BtrFileMode accessMode = BtrFileMode.ReadOnly,
                            int cacheTimeout = -1,
                            string systemId = " ") {
            // OpenFile leaves its result in _btrStatus, which the switch below maps to exceptions;
            // only Ok returns a usable instance.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // FileNotFoundException derives from IOException, so a caller catching IOException
            // receives both failure cases.
            switch (_btrStatus) {
                case BtrStatus.Ok:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default: throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" +
                                               _btrStatus.ToString() + "'");
            }
        }

        #endregion

        #region Database Methods

        /// <summary>
        /// Attempts to open the file name specified in CODESAMS_DAT.  This method does not call the base
        /// class' OpenDBFile method but rather performs some "housekeeping" acts before
        /// calling BtrApi32's OpenDAT method.  It is necessary to override this
        /// method in order to supply the _DATFile object to the base object's data file object.
        /// </summary>
        public BtrStatus OpenFile(string datFileName,
                                          BtrFileMode accessMode = BtrFileMode.ReadOnly,
                                          int cacheTimeout = -1,
                                          bool enableTimestamp = true,
                                          string userId = " ",
                                          string systemId = " ") {
            // The eight fixed values go to the base overload unchanged. The result is stored in
            // _btrStatus so that LastStatus and the constructor see it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                                  132, 140, 144, -1,
                                  151, 159, 163, -1);
            return _btrStatus;
        }


        #region BTRIEVE GET OPERATIONS

        /// <summary>
        /// Checks whether a given CODESAMS object exists in the .DAT file.
        /// </summary>
        /// <param name="commonObject">CODESAMS object to be validated. </param>
        /// <param name="keyNumber">Keypath number used for the validation.  Default value is zero (0).</param>
        /// <returns>True if the object exists; False otherwise.</returns>
        public bool Exists(ref CODESAMS commonObject, short keyNumber = 0) {
            // This is a full read, not a bare check. On a hit commonObject receives the stored
            // record and the file is positioned on it; on a miss commonObject is cleared. Delete
            // and InsertOrUpdate rely on this read.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Attempts to retrieve a given CODESAMS object from the open .DAT file.
        /// </summary>
        /// <param name="commonObject">CODESAMS object instance to be retrieved</param>
        /// <param name="keyNumber">Keypath number used for the retrieval.  Default value is zero (0).</param>
        /// <returns><see cref="P:QuaveVik.Zalvero.Common.DataAccess._BaseDALC.LastStatus"/> is BtrStatus.Ok, otherwise False</returns>
        public bool Get(ref CODESAMS commonObject, short keyNumber = 0) {
            // Only Ok counts as found. Any other status, including errors other than not found,
            // returns false, with the code left in LastStatus.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        }

        /// <summary>
        /// Attempts to retrieve a given CODESAMS object from the open .DAT file.
        /// </summary>
        /// <param name="commonObject">CODESAMS object instance to be retrieved</param>
        /// <param name="keyNumber">Keypath number used for the retrieval.  Default value is zero (0).</param>
        /// <returns><see cref="P:QuaveVik.Zalvero.Common.DataAccess._BaseDALC.LastStatus"/> result value</returns>
        public BtrStatus GetEqual(ref CODESAMS commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.Get, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Attempts to retrieve the first object in the .DAT file according to the given keynumber's sort-order.
        /// </summary>
        /// <param name="commonObject">CODESAMS object instance to hold the results</param>
        /// <param name="keyNumber">Keypath number which controls the sort order of the operation.  Default value 
        /// is zero (0).</param>
        /// <returns><see cref="P:QuaveVik.Zalvero.Common.DataAccess._BaseDALC.LastStatus"/> result value</returns>
        public BtrStatus GetFirst(ref CODESAMS commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Attempts to retrieve the first object in the .DAT file whose key value is greater than the key value
        /// of the supplied object instance (commonObject).
        /// </summary>
        /// <param name="commonObject">CODESAMS object instance which holds the search key and receives the results</param>
        /// <param name="keyNumber">Keypath number which controls the sort order of the operation.  Default value 
        /// is zero (0).</param>
        /// <returns><see cref="P:QuaveVik.Zalvero.Common.DataAccess._BaseDALC.LastStatus"/> result value</returns>
        public BtrStatus GetGreater(ref CODESAMS commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Attempts to retrieve the first object in the .DAT file whose key value is greater than or equal to the key value
        /// of the supplied object instance (commonObject).
        /// </summary>
        /// <param name="commonObject">CODESAMS object instance which holds the search key and receives the results</param>
        /// <param name="keyNumber">Keypath number which controls the sort order of the operation.  Default value 
        /// is zero (0).</param>
        /// <returns><see cref="P:QuaveVik.Zalvero.Common.DataAccess._BaseDALC.LastStatus"/> result value</returns>
        public BtrStatus GetGreaterOrEqual(ref CODESAMS commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Attempts to retrieve the last object in the .DAT file according to the given keynumber's sort-order.
        /// </summary>
        /// <param name="commonObject">CODESAMS object instance to hold the results</param>
        /// <param name="keyNumber">Keypath number which controls the sort order of the operation.  Default value 
        /// is zero (0).</param>
        /// <returns><see cref="P:QuaveVik.Zalvero.Common.DataAccess._BaseDALC.LastStatus"/> result value</returns>
        public BtrStatus GetLast(ref CODESAMS commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Attempts to retrieve the last object in the .DAT file whose key value is less than the key value
        /// of the supplied object instance (commonObject).
        /// </summary>
        /// <param name="commonObject">CODESAMS object instance which holds the search key and receives the results</param>
        /// <param name="keyNumber">Keypath number which controls the sort order of the operation.  Default value 
        /// is zero (0).</param>
        /// <returns><see cref="P:QuaveVik.Zalvero.Common.DataAccess._BaseDALC.LastStatus"/> result value</returns>
        public BtrStatus GetLess(ref CODESAMS commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Attempts to retrieve the last object in the .DAT file whose key value is less than or equal to the key value
        /// of the supplied object instance (commonObject).
        /// </summary>
        /// <param name="commonObject">CODESAMS object instance which holds the search key and receives the results</param>
        /// <param name="keyNumber">Keypath number which controls the sort order of the operation.  Default value 
        /// is zero (0).</param>
        /// <returns><see cref="P:QuaveVik.Zalvero.Common.DataAccess._BaseDALC.LastStatus"/> result value</returns>
        public BtrStatus GetLessOrEqual(ref CODESAMS commonObject, short keyNumber = 0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Attempts to retrieve the next item in the .DAT file whose content comes after the supplied object instance (commonObject) and whose
        /// sort-order is determined by the given keynumber.  This operation will attempt to use the same keypath number as the
        /// last previous read operation on the .DAT file.  The last operation was performed underneath a separate connection than the one
        /// used to open the .DAT file, then specifying a keynumber is required.
        /// </summary>
        /// <param name="commonObject">CODESAMS object instance which holds the requesting object/record content to process</param>
        /// <param name="keyNumber">Keypath number that determines the sort-order of the operation; if not specified, the keypath number used
        /// in the previous retrieval operation will be used.</param>
        /// <returns><see cref="P:QuaveVik.Zalvero.Common.DataAccess._BaseDALC.LastStatus"/> result value</returns>
        public BtrStatus GetNext(ref CODESAMS commonObject, short keyNumber = 0) {
            // The default 0 is passed to _datFile as it is; this method does not recall the key of
            // the previous read.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Attempts to retrieve the previous item in the .DAT file whose content comes before the supplied object instance (commonObject) an whose
        /// sort-order is determined by the given keynumber.  This operation will attempt to use the same keypath number as the
        /// last previous read operation on the .DAT file.  The last operation was performed underneath a separate connection than the one
        /// used to open the .DAT file, then specifying a keynumber is required.
        /// </summary>
        /// <param name="commonObject">CODESAMS object instance which holds the requesting object/record content to process</param>
        /// <param name="keyNumber">Keypath number that determines the sort-order of the operation; if not specified, the keypath number used
        /// in the previous retrieval operation will be used.</param>
        /// <returns><see cref="P:QuaveVik.Zalvero.Common.DataAccess._BaseDALC.LastStatus"/> result value</returns>
        public BtrStatus GetPrevious(ref CODESAMS commonObject, short keyNumber = 0) {
            // As with GetNext, the default 0 is passed on unchanged rather than the key of the
            // previous read.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Attempts to retrieve an object from the .DAT file directly, without taking into account
        /// keypaths.
        /// </summary>
        /// <param name="commonObject">Out. Will contain the results of the retrieval.</param>
        /// <returns><see cref="P:QuaveVik.Zalvero.Common.DataAccess._BaseDALC.LastStatus"/> result value</returns>
        public BtrStatus GoToBookMark(ref CODESAMS commonObject) {
            // Only a bookmark already set on _datFile can be followed. Without one, commonObject
            // is left untouched and InvalidBookmark is returned.
            if (_datFile.BookmarkIsSet) {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.Ok) {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else {
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }

            _btrStatus = BtrStatus.InvalidBookmark;
            return _btrStatus;
        }

        /// <summary>
        /// Attempts to retrieve the first object in the .DAT file according to the given keynumber's sort-order.
        /// </summary>
        /// <param name="commonObject">CODESAMS object instance to hold the results</param>
        /// <returns><see cref="P:QuaveVik.Zalvero.Common.DataAccess._BaseDALC.LastStatus"/> result value</returns>
        /// <remarks>This method does not require a keynumber since there is not a keypath dependent.</remarks>
        public BtrStatus StepFirst(ref CODESAMS commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Attempts to retrieve the last object in the .DAT file.
        /// </summary>
        /// <param name="commonObject">CODESAMS object instance to hold the results</param>
        /// <returns><see cref="P:QuaveVik.Zalvero.Common.DataAccess._BaseDALC.LastStatus"/> result value</returns>
        /// <remarks>This method does not require a keynumber since there is not a keypath dependent.</remarks>
        public BtrStatus StepLast(ref CODESAMS commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Attempts to retrieve the next item in the .DAT file whose content comes after the supplied object instance (commonObject).
        /// </summary>
        /// <param name="commonObject">CODESAMS object instance which holds the requesting object/record content to process</param>
        /// <returns><see cref="P:QuaveVik.Zalvero.Common.DataAccess._BaseDALC.LastStatus"/> result value</returns>
        /// <remarks>This method does not require a keynumber since there is not a keypath dependent.</remarks>
        public BtrStatus StepNext(ref CODESAMS commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Attempts to retrieve the previous item in the .DAT file whose content comes before the supplied object instance (commonObject).
        /// </summary>
        /// <param name="commonObject">CODESAMS object instance which holds the requesting object/record content to process</param>
        /// <returns><see cref="P:QuaveVik.Zalvero.Common.DataAccess._BaseDALC.LastStatus"/> result value</returns>
        /// <remarks>This method does not require a keynumber since there is not a keypath dependent.</remarks>
        public BtrStatus StepPrevious(ref CODESAMS commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #region BTRIEVE LIST GET OPERATIONS


        /// <summary>
        /// BTRIEVE GET This method will locate all the CODESAMS.DAT records
        /// that exist for the given <paramref name="keyNumber"/>.  The resulting objects will be added
        /// to the List.
        /// <remarks>
        /// *NOTE*
        /// It is the callers responsibility to clear (.Clear() mtd)
        /// and set the values (loop) of
        /// the returning List(CODESAMS)!
        /// </remarks>
        /// </summary>
        /// <param name="commonObject">CODESAMS object instance to use as the search key - May be a null reference, if
        /// SortType equals 0 (<see cref="P:keyNumber"/>)</param>
        /// <param name="keyNumber">Key Path used to find all applicable records; *NOTE* When this parameter is set to:
        ///             -1; this overload will return ALL records in the file.  This behavior assumes that the caller
        ///             wishes to precisely match the following keys:</param>
        /// <returns>A List(CODESAMS) that will have added to it if 1+ records exist according to the caller's
        /// request; an empty List(CODESAMS) otherwise</returns>
        /// <remarks>
        /// *NOTE*
        /// It is the callers responsibility to clear (.Clear() mtd) the
        /// returning List(CODESAMS) of its previous contents!
        /// </remarks>
        public List<CODESAMS> GetList(CODESAMS commonObject, short keyNumber) {
            // Values below -1 are rejected before any file access. Keys above 1 are rejected only
            // once a record has been read, below.
            if (keyNumber < -1) {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var outputList = new List<CODESAMS>();
            var addIt = true;
            // -1 walks the whole file along key 0 from its first record, with no filter.
            // commonObject is not read in this case, so it may be null.
            if (keyNumber == -1) {
                _btrStatus = _datFile.GetFirst(0);
            }
            else {
                if (commonObject == null) {
                    throw new ArgumentNullException("commonObject");
                }

                // The search key is taken from the record buffer, so the caller's buffer is loaded
                // before GetGreaterOrEqual positions on the first record at or after it.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Each pass reads the buffer left by the last Btrieve call. The loop ends on the first
            // status other than Ok, end of file included, or once addIt turns false.
            while (_btrStatus == BtrStatus.Ok && addIt) {
                using (var candidate = new CODESAMS()) {
                    // The candidate is used only for the comparisons below; listed objects are
                    // built separately by GetRecordData from the same buffer.
                    candidate.tRecBuffer = _datFile.Record.ValueRaw;
                    // Unsupported keys are caught only here, after the first read. With keyNumber
                    // 2 and no record at or after the key, the list comes back empty and no
                    // exception is thrown.
                    switch (keyNumber) {
                        case -1:
                            outputList.Add(GetRecordData());

                            break;
                        case 0:
                            // Key 0 keeps records whose AgencyCode matches, trimmed and
                            // upper-cased on both sides. Table and KeyCode narrow the match only
                            // when the search object's value is not blank. The first mismatch ends
                            // the walk, so only the run of consecutive matches starting at the
                            // GetGreaterOrEqual position is returned; a KeyCode mismatch under a
                            // blank Table only skips the record. For example, agency " ab"
                            // with blank table and code matches a record holding "AB ", and the
                            // walk goes on until a record for another agency.
                            if (candidate.AgencyCode.Trim().ToUpper() == commonObject.AgencyCode.Trim().ToUpper()) {
                                if (candidate.Table.Trim().ToUpper() != commonObject.Table.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Table.Trim())) {
                                    addIt = false;
                                    break;
                                }
                                if (candidate.KeyCode.Trim().ToUpper() != commonObject.KeyCode.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.KeyCode.Trim())) {
                                    addIt = string.IsNullOrEmpty(commonObject.Table.Trim());
                                    break;
                                }
                                outputList.Add(GetRecordData());
                            }
                            else {
                                addIt = false;
                            }
                            break;
                        case 1:
                            // Key 1 works the same way on ModifiedDate, with ModifiedTime
                            // narrowing only when it is not blank. A blank time returns the run of
                            // records with that date.
                            if (candidate.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper()) {
                                if (candidate.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim())) {
                                    addIt = false;
                                    break;
                                }
                                outputList.Add(GetRecordData());
                            }
                            else {
                                addIt = false;
                            }
                            break;
                        default: throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }

                    //As soon as one match is blocked, we're done...search-wise at least
                    if (keyNumber == -1) {
                        // GetNext runs even after a mismatch, so the file ends positioned one
                        // record past the record that ended the walk.
                        _btrStatus = _datFile.GetNext(0);
                    }
                    else {
                        _btrStatus = _datFile.GetNext(keyNumber);
                    }
                }
            }

            return outputList;
        }

        #endregion

        /// <summary>
        /// Creates a new CODESAMS object instance based on the current content of the data file's record buffer.
        /// </summary>
        /// <returns></returns>
        private CODESAMS GetRecordData() {
            var candidate = new CODESAMS();
            candidate.tRecBuffer = _datFile.Record.ValueRaw;
            return candidate;
        }

        /// <summary>
        /// BTRIEVE GET OPERATION Executes a Btrieve get operation.  This method will filter automatically to the
        /// CODESAMSDALC object instance's DAT file.
        /// </summary>
        /// <param name="operation">The single Btrieve get operation code to be executed.</param>
        /// <param name="commonObject">CODESAMS object instance to host the results of the operation.</param>
        /// <param name="keyNumber">Keypath number used for the operation.  Default value is zero (0).</param>
        /// <returns><see cref="P:QuaveVik.Zalvero.Common.DataAccess._BaseDALC.LastStatus"/> result value</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CODESAMS commonObject, short keyNumber = 0) {
            // The caller's buffer is loaded first because the keyed operations read their key
            // value from it. The Step operations ignore keyNumber and move in physical file order.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation) {
                case BtrOpCode.Get:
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

            // On failure the object is cleared, so a caller that misses loses the search key it
            // passed in and must set it again before retrying.
            if (_btrStatus == BtrStatus.Ok) {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        #endregion

        #region BTRIEVE SAVE OPERATIONS

        /// <summary>
        /// Deletes the CODESAMS object instance from the loaded .DAT file.
        /// </summary>
        /// <param name="commonObject">CODESAMS object to be deleted</param>
        /// <param name="keyNumber">Keypath number used in the deletion operation.  Default value is zero (0).</param>
        /// <returns>True if the deletion was successful; false otherwise</returns>
        public bool Delete(CODESAMS commonObject, short keyNumber = 0) {
            // Exists must run first: it reads the matching record by keyNumber, and DeleteLast is
            // called without the object, so the delete follows that read. False covers both a
            // missing record and a failed delete, and LastStatus tells them apart. The lookup also
            // replaces or clears commonObject's buffer.
            if (Exists(ref commonObject, keyNumber)) {
                _btrStatus = DeleteLast();
                return _btrStatus == BtrStatus.Ok;
            }

            return false;
        }

        /// <summary>
        /// Inserts the CODESAMS object instance to the loaded .DAT file.
        /// </summary>
        /// <param name="commonObject">CODESAMS object to be inserted</param>
        public BtrStatus Insert(ref CODESAMS commonObject) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            // Unlike the get operations, a failed insert leaves the caller's object as it was, so
            // its values can be retried.
            if (_btrStatus == BtrStatus.Ok) {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Insert or Update the given CODESAMS object depending on whether key (KeyNumber) path was matched.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>

        public bool InsertOrUpdate(CODESAMS commonObject, short keyNumber = 0) {
            // The copy is taken before Exists because Exists works on commonObject by ref. On a
            // hit it replaces the buffer with the stored record, and on a miss it clears it. The
            // copy keeps the caller's values for the write, and only the copy receives the buffer
            // returned by Update or Insert.
            CODESAMS insertCommonObject = new CODESAMS();
            insertCommonObject.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber)) {
                return Update(ref insertCommonObject) == BtrStatus.Ok;
            }
            else {
                return Insert(ref insertCommonObject) == BtrStatus.Ok;
            }
        }

        /// <summary>
        /// Attempts to save the given object to the .DAT file.  In the event that the same object
        /// exists, it will be Updated (Update), locked explicity by the caller (lockType).  If the object
        /// is non-existant, it will be Inserted (Insert) and possibly locked explicitly as well (lockType).
        /// </summary>
        /// <param name="commonObject">CODESAMS object instance reference to be saved to the .DAT file.</param>
        /// <param name="keyNumber">Optional KeyPath number used  when attempting to find the object in the .DAT file.  Default
        /// value zero (0).</param>
        /// <returns><see cref="P:QuaveVik.Zalvero.Common.DataAccess._BaseDALC.LastStatus"/> result value</returns>
        public BtrStatus SaveAndLockMulti(CODESAMS commonObject, short keyNumber = 0) {
            // This differs from SaveAndLockSingle only in the lock code passed to Save; Save
            // decides when the lock is taken.
            return Save(commonObject, keyNumber, BtrOpCode.LockMultiRecord);
        }

        /// <summary>
        /// Attempts to save the given object to the .DAT file.  In the event that the same object
        /// exists, it will be Updated (Update), locked explicity by the caller (lockType).  If the object
        /// is non-existant, it will be Inserted (Insert) and possibly locked explicitly as well (lockType).
        /// </summary>
        /// <param name="commonObject">CODESAMS object instance reference to be saved to the .DAT file.</param>
        /// <param name="keyNumber">Optional KeyPath number used  when attempting to find the object in the .DAT file.  Default
        /// value zero (0).</param>
        /// <returns><see cref="P:QuaveVik.Zalvero.Common.DataAccess._BaseDALC.LastStatus"/> result value</returns>
        public BtrStatus SaveAndLockSingle(CODESAMS commonObject, short keyNumber = 0) {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingleRecord);
        }

        /// <summary>
        /// Updates the CODESAMS object instance in the loaded .DAT file.
        /// </summary>
        /// <param name="commonObject">CODESAMS object to be updated</param>
        public BtrStatus Update(ref CODESAMS commonObject) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();

            if (_btrStatus == BtrStatus.Ok) {
                // Same rule as Insert: the buffer is copied back only on Ok, and a failure leaves
                // commonObject unchanged.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Saves a given CODESAMS object to the previously opened .DAT file; with locking operation (if needed)
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <param name="lockType"></param>
        private BtrStatus Save(CODESAMS commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Normal) {
            // Only Normal and the two lock codes are accepted, and this is checked before the
            // record buffer is touched.
            if(lockType != BtrOpCode.Normal && lockType != BtrOpCode.LockSingleRecord && lockType != BtrOpCode.LockMultiRecord) {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Update versus insert is chosen from the status left by the previous operation on
            // this instance. No lookup happens here, and keyNumber is used only for the lock. A
            // Get or Exists on the same key must come right before, so that Ok means the record is
            // present and current.
            if (_btrStatus == BtrStatus.Ok) {
                _btrStatus = _datFile.UpdateRecord();
            }
            else {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok) {
                    // A lock is taken only on the insert path and only for the two lock codes. An
                    // update, or Normal, takes none. A failed insert skips the lock, and its
                    // status is returned.
                    switch (lockType) {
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

        /// <summary>
        /// Locks the record currently loaded into the file access database record buffer.
        /// </summary>
        /// <param name="commonObject">CODESAMS object instance loaded with the record data to be locked</param>
        /// <param name="keyNumber">key path to be applied to the record lock</param>
        /// <returns>True if record was locked; false otherwise</returns>
        public bool LockMultiRecord(ref CODESAMS commonObject, short keyNumber) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The buffer is copied back to commonObject whatever the status.
            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock held elsewhere throws RecordLockedException instead of returning false, so
            // false means some other failure; LastStatus gives the code.
            if (RecordWasLocked) {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Ok);
        }

        /// <summary>
        /// Locks the record currently loaded into the file access database record buffer and causes other users
        /// to receive and error if they attempt to edit the same record.
        /// </summary>
        /// <param name="commonObject">CODESAMS object instance loaded with the record data to be locked</param>
        /// <param name="keyNumber">key path to be applied to the record lock</param>
        /// <returns>True if record was locked; false otherwise</returns>
        public bool LockSingleRecord(ref CODESAMS commonObject, short keyNumber) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Same rule as LockMultiRecord: a record or file in use throws, and any other failure
            // returns false.
            if (RecordWasLocked) {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Ok);
        }

        #endregion

        #endregion
    }
}
