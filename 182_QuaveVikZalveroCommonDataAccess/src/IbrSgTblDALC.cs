namespace QuaveVik.Zalvero.Common.DataAccess {
    using System;
    using System.IO;
    using System.Collections.Generic;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;


    /// <summary>
    /// The Data Access Layer Class for the "Ibr" Table.
    /// </summary>
    public class IbrSgTblDALC : _BaseDALC {
        private const short KEY_ALL = -1, KEY0 = 0, _KEY0 = KEY0;


        #region Public Methods


        #region DAT File Creation/Open Methods


        /// <summary>
        /// Constructor - Creates the object without opening a data file.
        /// </summary>
        public IbrSgTblDALC()
        {
        }


        /// <summary>
        /// Constructor - Opens the specified data file using the specified open mode and cache size.
        /// </summary>
        /// <param name="datFileName">Path and filename of data file to be opened.</param>
        /// <param name="accessMode">Number equal of one of the values in the BtrFileMode Enumeration.</param>
        /// <param name="cacheTimeout">Creates a timer to automatically close the file after X minutes of inactivity.  A value of -1 disables this feature.</param>
        /// <param name="enableTimestamp">Indicates whether a timestamp is saved with each update.</param>
        /// <param name="userId">If <paramref name="enableTimestamp"/> is true, this is the value pushed into the TimestampUser field of the table.</param>
        /// <param name="systemId">If <paramref name="enableTimestamp"/> is true, this is the value pushed into the TimestampSystem field of the table.</param>
        public IbrSgTblDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = default(BtrFileMode), int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // Only a missing file maps to FileNotFoundException, so callers can tell it apart from
            // every other open failure, which becomes an IOException carrying the status. Either
            // way the constructor throws and no usable object is returned.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        
        /// <summary>
        /// Opens the specified data file using the specified open mode and cache size.
        /// </summary>
        /// <param name="datFileName">Path and filename of data file to be opened.</param>
        /// <param name="accessMode">Number equal of one of the values in the BtrFileMode Enumeration.</param>
        /// <param name="cacheTimeout">Creates a timer to automatically close the file after X minutes of inactivity.  A value of -1 disables this feature.</param>
        /// <param name="enableTimestamp">Indicates whether a timestamp is saved with each update.</param>
        /// <param name="userId">If <paramref name="enableTimestamp"/> is true, this is the value pushed into the TimestampUser field of the table.</param>
        /// <param name="systemId">If <paramref name="enableTimestamp"/> is true, this is the value pushed into the TimestampSystem field of the table.</param>
        /// <returns>Returns the Btrieve File Status Code as defined by the BtrStatus Enumeration.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = default(BtrFileMode), int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The constructor reads _btrStatus right after this call, so the status has to be
            // stored here as well as returned.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, -1, -1, -1, -1);
            return _btrStatus;
        }


        #endregion


        #region Exists/Get Operations


        /// <summary>
        /// Evaluates whether specified object's key information exists in the data file.
        /// </summary>
        /// <param name="commonObject">Contains the key value to be used when attempting to locate a corresponding record in the data file. </param>
        /// <param name="keyNumber">Index number of the key to be used when attempting to locate the specified record. </param>
        /// <returns>Returns True if the record or return False if it does not exist.</returns>
        public bool Exists(ref IbrSgTbl commonObject, short keyNumber = _KEY0) {
            // Exists has the same side effect as Get: commonObject is filled with the stored row
            // on a hit and cleared on any failure.
            return Get(ref commonObject, keyNumber);
        }


        /// <summary>
        /// Uses GetEqual operation to retrieve the record and loads it into the current object memory.
        /// </summary>
        /// <param name="commonObject">Contains the key value to be used when attempting to locate a corresponding record in the data file. </param>
        /// <param name="keyNumber">Index number of the key to be used when attempting to locate the specified record. </param>
        /// <returns>True if the record was found. Otherwise, returns False.</returns>
        public bool Get(ref IbrSgTbl commonObject, short keyNumber = _KEY0)
        {
            BtrStatus lStatus = GetEqual(ref commonObject, keyNumber);

            // Any non-NoError status counts as "not found", not only a missing key. The exact code
            // is still in _btrStatus.
            return (lStatus == BtrStatus.NoError);
        }
        
        
        /// <summary>
        /// Uses GetEqual operation to retrieve the record that matches the data in the current object in current memory.
        /// </summary>
        /// <param name="commonObject">Contains the key values that uniquely identify the record to be loaded. Loads the object with the requested data, if found.</param>
        /// <param name="keyNumber">Indicates how to interpret the passed key buffer in <paramref name="commonObject"/>.</param>
        /// <returns>Returns the Btrieve File Status Code as defined by the BtrStatus Enumeration.</returns>
        public BtrStatus GetEqual(ref IbrSgTbl commonObject, short keyNumber = _KEY0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.EqualKey, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Uses GetFirst operation to retrieve first record of the file based on the key provided and load it into current memory.
        /// </summary>
        /// <param name="commonObject">Contains the key values that uniquely identify the record. Loads the object with the requested data, if found.</param>
        /// <param name="keyNumber">Indicates how to interpret the passed key buffer in <paramref name="commonObject"/>.</param>
        /// <returns>Returns the Btrieve File Status Code as defined by the BtrStatus Enumeration.</returns>
        public BtrStatus GetFirst(ref IbrSgTbl commonObject, short keyNumber = _KEY0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.FirstKey, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Uses GetGreater operation to retrieve first record that is greater than ("greater" defined by keyNumber) the one present in current memory based on key number.
        /// </summary>
        /// <param name="commonObject">Contains the key values that uniquely identify the record. Loads the object with the requested data, if found.</param>
        /// <param name="keyNumber">Indicates how to interpret the passed key buffer in <paramref name="commonObject"/>.</param>
        /// <returns>Returns the Btrieve File Status Code as defined by the BtrStatus Enumeration.</returns>
        public BtrStatus GetGreater(ref IbrSgTbl commonObject, short keyNumber = _KEY0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GreaterThanKey, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Uses GetGreaterOrEqual operation to retrieve first record that is greater than or equal to ("greater" defined by keyNumber) is greater than or equal to (applies to the concatenated value if the key number is a segment) the one present in current memory based on key number. 
        /// </summary>
        /// <param name="commonObject">Contains the key values that uniquely identify the record. Loads the object with the requested data, if found.</param>
        /// <param name="keyNumber">Indicates how to interpret the passed key buffer in <paramref name="commonObject"/>.</param>
        /// <returns>Returns the Btrieve File Status Code as defined by the BtrStatus Enumeration.</returns>
        public BtrStatus GetGreaterOrEqual(ref IbrSgTbl commonObject, short keyNumber = _KEY0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.GreaterThanEqualKey, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Uses GetLast operation to retrieve the last record of the file based ased on the given key number and load it into the current memory. 
        /// </summary>
        /// <param name="commonObject">Contains the key values that uniquely identify the record. Loads the object with the requested data, if found.</param>
        /// <param name="keyNumber">Indicates how to interpret the passed key buffer in <paramref name="commonObject"/>.</param>
        /// <returns>Returns the Btrieve File Status Code as defined by the BtrStatus Enumeration.</returns>
        public BtrStatus GetLast(ref IbrSgTbl commonObject, short keyNumber = _KEY0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.LastKey, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Uses GetLess operation to retrieve previous record before the one present in current memory based on key number.
        /// </summary>
        /// <param name="commonObject">Contains the key values that uniquely identify the record. Loads the object with the requested data, if found.</param>
        /// <param name="keyNumber">Indicates how to interpret the passed key buffer in <paramref name="commonObject"/>.</param>
        /// <returns>Returns the Btrieve File Status Code as defined by the BtrStatus Enumeration.</returns>
        public BtrStatus GetLess(ref IbrSgTbl commonObject, short keyNumber = _KEY0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.LessThanKey, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Uses the GetLessOrEqual operation to retrieve the record this is less than or equal to the value of the current memory record based on the specified key number. 
        /// </summary>
        /// <param name="commonObject">Contains the key values that uniquely identify the record. Loads the object with the requested data, if found.</param>
        /// <param name="keyNumber">Indicates how to interpret the passed key buffer in <paramref name="commonObject"/>.</param>
        /// <returns>Returns the Btrieve File Status Code as defined by the BtrStatus Enumeration.</returns>
        public BtrStatus GetLessOrEqual(ref IbrSgTbl commonObject, short keyNumber = _KEY0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.LessThanEqualKey, ref commonObject, keyNumber);
        }
        
        
        /// <summary>
        /// Returns a list of all objects that match the key values in <paramref name="commonObject"/> for the specified key.
        /// </summary>
        /// <param name="commonObject">Contains the key values that identify the record(s) to retrieve.</param>
        /// <param name="keyNumber">Indicates how to interpret the passed key buffer in <paramref name="commonObject"/>.  This value of -1 will return all records in the file.</param>
        /// <returns>List of _BaseDAL objects, empty list if no records were matched.</returns>
        /// <exception cref="System.ArgumentNullException">The specified <paramref name="commonObject"/> is null.</exception>        
        /// <exception cref="System.ArgumentOutOfRangeException">The specified <paramref name="keyNumber"/> is out of range.</exception>        
        public List<IbrSgTbl> GetList(IbrSgTbl commonObject, short keyNumber) {
            // Anything below KEY_ALL is rejected before the file is touched. commonObject is
            // checked for null only when a real key is used, so KEY_ALL accepts null.
            if (keyNumber < KEY_ALL) {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            List <IbrSgTbl> lList = new List<IbrSgTbl>();
            bool lBreak = true;
            // This handles special case where all records should be returned.
            if (keyNumber == KEY_ALL) {
                // KEY_ALL walks the whole file in KEY0 order from its first row, with no
                // filtering.
                _btrStatus = _datFile.GetFirst(KEY0);
            } else {
                if (commonObject == null) {
                    throw new ArgumentNullException("commonObject");
                }
                // The filter's buffer serves as the starting key. The scan begins at the first row
                // whose key is at or after it.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.NoError) {
                using (IbrSgTbl lLocalCommon = new IbrSgTbl()) {
                    // NOTE: lLocalCommon = commonObject will set refrence not the value.
                    lLocalCommon.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber) {
                        case KEY0:
                            // OriNumber is always compared, even when blank: a blank OriNumber in
                            // the filter matches only rows whose OriNumber is blank after
                            // trimming. All comparisons ignore case and surrounding spaces, so "
                            // ab " matches "AB".
                            if ((lLocalCommon.OriNumber.Trim().ToUpper()== commonObject.OriNumber.Trim().ToUpper()))
                            {
                                // The remaining fields are optional filters, and a blank filter
                                // field matches any value. Any mismatch ends the whole scan rather
                                // than skipping the row. So only the leading run of matching rows
                                // is returned. For example, filtering on FieldName stops at the
                                // first row in the OriNumber group with another FieldName.
                                if ((lLocalCommon.CaseNumber.Trim().ToUpper()!= commonObject.CaseNumber.Trim().ToUpper())
                                    && (!String.IsNullOrEmpty(commonObject.CaseNumber.Trim())))
                                {
                                    lBreak = false;
                                    // This break leaves only the switch. The while loop ends
                                    // further down, once the next row has been read and lBreak is
                                    // checked.
                                    break;
                                }
                                if ((lLocalCommon.SegmentSequence.Trim().ToUpper() != commonObject.SegmentSequence.Trim().ToUpper())
                                    && (!String.IsNullOrEmpty(commonObject.SegmentSequence.Trim())))
                                {
                                    lBreak = false;
                                    break;
                                }
                                if ((lLocalCommon.SegmentLevel.Trim().ToUpper() != commonObject.SegmentLevel.Trim().ToUpper())
                                    && (!String.IsNullOrEmpty(commonObject.SegmentLevel.Trim())))
                                {
                                    lBreak = false;
                                    break;
                                }
                                if ((lLocalCommon.FieldName.Trim().ToUpper() != commonObject.FieldName.Trim().ToUpper())
                                    && (!String.IsNullOrEmpty(commonObject.FieldName.Trim())))
                                {
                                    lBreak = false;
                                    break;
                                }
                                if ((lLocalCommon.Sequence.Trim().ToUpper() != commonObject.Sequence.Trim().ToUpper())
                                    && (!String.IsNullOrEmpty(commonObject.Sequence.Trim())))
                                {
                                    lBreak = false;
                                    break;
                                }
                                if ((lLocalCommon.Value.Trim().ToUpper() != commonObject.Value.Trim().ToUpper())
                                    && (!String.IsNullOrEmpty(commonObject.Value.Trim())))
                                {
                                    lBreak = false;
                                    break;
                                }
                                lList.Add(GetRecordData());
                            }
                            else
                            {
                                // A different OriNumber ends the scan.
                                lBreak = false;
                            }
                            break;
                        case KEY_ALL:
                            lList.Add(GetRecordData());
                            break;
                        default:
                            // Reached only after the first read succeeded. With a key other than
                            // KEY0 or KEY_ALL and no row at or after the start, an empty list
                            // comes back without an exception.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }
                // The next read happens before lBreak is checked. After a stop, the file is
                // positioned one row past the row that ended the scan, and _btrStatus reflects
                // that read.
                if (keyNumber == KEY_ALL) {
                    _btrStatus = _datFile.GetNext(KEY0);
                } else {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
                if (lBreak == false) {
                    break;
                }
            }//end while
            return lList;
        }


        /// <summary>
        /// Uses GetNext operation to retrieve the next record after current memory based on the key number.
        /// </summary>
        /// <param name="commonObject">Contains the key values that uniquely identify the record. Loads the object with the requested data, if found.</param>
        /// <param name="keyNumber">Indicates how to interpret the passed key buffer in <paramref name="commonObject"/>.</param>
        /// <returns>Returns the Btrieve File Status Code as defined by the BtrStatus Enumeration.</returns>
        public BtrStatus GetNext(ref IbrSgTbl commonObject, short keyNumber = _KEY0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.NextKey, ref commonObject, keyNumber);
        }
        
        
        /// <summary>
        /// Uses GetPrevious operation to retrieve the previous record before current memory based on the key number.
        /// </summary>
        /// <param name="commonObject">Loads the object with the requested data, if found.</param>
        /// <param name="keyNumber">Indicates how to interpret the passed key buffer in <paramref name="commonObject"/>.</param>
        /// <returns>Returns the Btrieve File Status Code as defined by the BtrStatus Enumeration.</returns>
        public BtrStatus GetPrevious(ref IbrSgTbl commonObject, short keyNumber = _KEY0) {
            return ExecuteBtrieveGetOperation(BtrOpCode.PreviousKey, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Retrieves the record that the BtrDataFile's BookMark refers to.
        /// </summary>
        /// <param name="commonObject">Loads the object with the requested data, if found.</param>
        /// <returns>Returns the Btrieve File Status Code as defined by BtrStatus Enumeration.</returns>
        public BtrStatus GoToBookMark(ref IbrSgTbl commonObject) {
            // Without a bookmark the status becomes DataFileInvalid and commonObject is left
            // untouched, unlike a failed read, which clears it.
            if (_datFile.BookmarkIsSet) {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError) {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                } else {
                    commonObject.tClearRec();
                }
                return _btrStatus;
            } else {
                _btrStatus = BtrStatus.DataFileInvalid;
                return _btrStatus;
            }
        }
        
        
        /// <summary>
        /// Uses the StepFirst operation to retrieve the first record in the data file.  
        /// </summary>
        /// <param name="commonObject">Loads the object with the requested data, if found.</param>
        /// <returns>Returns the Btrieve File Status Code as defined by the BtrStatus Enumeration.</returns>
        public BtrStatus StepFirst(ref IbrSgTbl commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, KEY0);
        }


        /// <summary>
        /// Uses the StepLast operation to retrieve the last record in the data file.  
        /// </summary>
        /// <param name="commonObject">Loads the object with the requested data, if found.</param>
        /// <returns>Returns the Btrieve File Status Code as defined by the BtrStatus Enumeration.</returns>
        public BtrStatus StepLast(ref IbrSgTbl commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, KEY0);
        }


        /// <summary>
        /// Uses the StepNext operation to retrieve the next record in the data file.  
        /// </summary>
        /// <param name="commonObject">Loads the object with the requested data, if found.</param>
        /// <returns>Returns the Btrieve File Status Code as defined by the BtrStatus Enumeration.</returns>
        public BtrStatus StepNext(ref IbrSgTbl commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, KEY0);
        }


        /// <summary>
        /// Uses the StepPrevious operation to retrieve the previous record in the data file.  
        /// </summary>
        /// <param name="commonObject">Loads the object with the requested data, if found.</param>
        /// <returns>Returns the Btrieve File Status Code as defined by the BtrStatus Enumeration.</returns>
        public BtrStatus StepPrevious(ref IbrSgTbl commonObject) {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, KEY0);
        }

        
        #endregion


        #region Private Methods


        #region Get Operations


        /// <summary>
        /// Transforms data in a DAL Record Buffer to a Record Data DALC Common Object.
        /// </summary>
        /// <returns>Returns a Record Data DALC Common Object consisting of the transformed record buffer data.</returns>
        private IbrSgTbl GetRecordData() {
            IbrSgTbl lCommon = new IbrSgTbl();
            lCommon.tRecBuffer = _datFile.Record.ValueRaw;
            return lCommon;
        }


        /// <summary>
        /// Performs a GET database operation on a BtrDataFile object. 
        /// </summary>
        /// <param name="operation">Specifies the type of GET database that will be performed.</param>
        /// <param name="commonObject">Contains the key values that identify the record that should be retrieved.  Upon operation completion, this object will contain the Btrieve Status code, and if the operation was successful, it will contain the values of the record data that was retrieved.</param>
        /// <param name="keyNumber">Indicates how to interpret the passed key buffer in <paramref name="commonObject"/>.</param>
        /// <returns>Returns the Btrieve File Status Code as defined by the BtrStatus Enumeration.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref IbrSgTbl commonObject, short keyNumber = _KEY0) {
            // The object's buffer is the search key for the Get operations. For the Step
            // operations it is loaded too, but they take no key, so keyNumber has no effect there.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation) {
                case BtrOpCode.EqualKey:
                    _btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.FirstKey:
                    _btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.GreaterThanKey:
                    _btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.GreaterThanEqualKey:
                    _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.LastKey:
                    _btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.LessThanKey:
                    _btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.LessThanEqualKey:
                    _btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.NextKey:
                    _btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.PreviousKey:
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
            // On failure the caller's object is cleared, so the key values it was searched with
            // are lost. A caller that needs them again must keep its own copy.
            if (_btrStatus == BtrStatus.NoError) {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            } else {
                commonObject.tClearRec();
            }
            return _btrStatus;
        }

        #endregion


        #endregion


        #region Insert


        /// <summary>
        /// Deletes the specified object's record from the data file.
        /// </summary>
        /// <param name="commonObject">Contains the key information of the record that will be deleted.</param>
        /// <param name="keyNumber">Index number of the key used to locate the record before it is deleted.</param>
        /// <returns>True if the record was deleted. Otherwise, returns False.</returns>
        public bool Delete(IbrSgTbl commonObject, short keyNumber = _KEY0) {
            // Exists both positions the file on the matching row and replaces commonObject's
            // buffer with that row. On a miss it clears the buffer and nothing is deleted.
            if (Exists(ref commonObject, keyNumber)) {
                _btrStatus = DeleteLast();
                // Is the record deleted?
                return (_btrStatus == BtrStatus.NoError);
            }
            // Record doesn't exist, no need to delete it.
            return false;
        }


        /// <summary>
        /// Inserts the data stored in the "commonObject" into the file.
        /// </summary>
        /// <param name="commonObject">Contains the record data to be inserted.</param>
        /// <returns>Returns the Btrieve File Status Code as defined by the BtrStatus Enumeration.</returns>
        public BtrStatus Insert(ref IbrSgTbl commonObject) {
            // On failure commonObject keeps the data it was given. It is refreshed from the file
            // only on success.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError) {
                // The Record may have been modified as a result of the insert operation.  Pull it out.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }


        /// <summary>
        /// If the record already exists, it will perform an update; otherwise, it will perform an insert.
        /// </summary>
        /// <param name="commonObject">Contains the record data to be inserted or updated.</param>
        /// <param name="keyNumber">Index number of the key used to check whether the record exists.</param>
        /// <returns>True if the operation was performed, otherwise, returns False.</returns>
        public bool InsertOrUpdate(IbrSgTbl commonObject, short keyNumber = _KEY0) {
            // Copy the data to a new common object so it can be passed by reference...
            IbrSgTbl lLocalCommon = new IbrSgTbl();
            // The copy has to be taken before Exists. Exists loads the stored row into
            // commonObject, or clears it on a miss, and the copy keeps the caller's values for the
            // write. Afterwards the caller's own object holds the stored row or is cleared, not
            // what it passed in.
            lLocalCommon.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber)) {
                // Writes the caller's values over the row that Exists has just located on the same
                // key.
                return (Update(ref lLocalCommon) == BtrStatus.NoError);
            } else {
                return (Insert(ref lLocalCommon) == BtrStatus.NoError);
            }
        }

        #endregion


        #region Update


        /// <summary>
        /// Performs a multi-record locking update of a record in the database.
        /// </summary>
        /// <param name="commonObject">Contains the updated field values for the record.</param>
        /// <param name="keyNumber">Indicates how to interpret the key buffer when a newly inserted record is locked.</param>
        /// <returns>Returns the Btrieve File Status Code as defined by BtrStatus Enumeration.</returns>
        public BtrStatus SaveAndLockMulti(IbrSgTbl commonObject, short keyNumber = _KEY0) {
            return Save(commonObject, keyNumber, BtrOpCode.MultiLock);
        }
        
        
        /// <summary>
        /// Performs a single-record locking update of a record in the database.
        /// </summary>
        /// <param name="commonObject">Contains the updated field values for the record.</param>
        /// <param name="keyNumber">Indicates how to interpret the key buffer when a newly inserted record is locked.</param>
        /// <returns>Returns the Btrieve File Status Code as defined by BtrStatus Enumeration.</returns>
        public BtrStatus SaveAndLockSingle(IbrSgTbl commonObject, short keyNumber = _KEY0) {
            return Save(commonObject, keyNumber, BtrOpCode.SingleLock);
        }


        /// <summary>
        /// Performs a non-record locking update of a record in the database.
        /// </summary>
        /// <param name="commonObject">Contains the updated field values for the record.</param>
        /// <returns>Returns the Btrieve File Status Code as defined by BtrStatus Enumeration.</returns>
        public BtrStatus Update(ref IbrSgTbl commonObject) {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.NoError) {
                // The Record may have been modified as a result of the update operation.  Pull it out.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }
        
        
        /// <summary>
        /// Performs an insert or update with the specified lock type.
        /// </summary>
        /// <param name="commonObject">Contains the updated field values for the record.</param>
        /// <param name="keyNumber">Indicates how to interpret the key buffer when a newly inserted record is locked.</param>
        /// <param name="lockType">Indicates whether the lock should be a single/multi/no lock operation.</param>
        /// <returns>Returns the Btrieve File Status Code as defined by BtrStatus Enumeration.</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">The specified <paramref name="lockType"/> value was invalid.</exception>
        private BtrStatus Save(IbrSgTbl commonObject, short keyNumber = _KEY0, BtrOpCode lockType = BtrOpCode.NoLock) {
            if ((lockType != BtrOpCode.NoLock) && (lockType != BtrOpCode.SingleLock) && (lockType != BtrOpCode.MultiLock)) {
                throw new ArgumentOutOfRangeException("lockType");
            }
            // The choice between update and insert below rests on _btrStatus as left by the last
            // operation on this instance, not on this record. A Get or Exists on the same key must
            // come just before. Any earlier failure routes to insert, including the non-NoError
            // status a GetList scan usually ends on.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // If the status is Valid, assume that it already exists in the database, and perform an update...
            if (_btrStatus == BtrStatus.NoError) {
                // The update path never takes a lock, even when lockType asks for one.
                _btrStatus = _datFile.UpdateRecord(-1);
                // Otherwise, try to perform an insert...
            } else {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError) {
                    // The lock methods overwrite _btrStatus, so after an insert Save returns the
                    // lock's status rather than the insert's. A RecordLockedException can also
                    // surface here after the row has already been inserted.
                    if (lockType == BtrOpCode.SingleLock) {
                        LockSingleRecord(ref commonObject, keyNumber);
                    } else if (lockType == BtrOpCode.MultiLock) {
                        LockMultiRecord(ref commonObject, keyNumber);
                    }
                }
            }
            return _btrStatus;
        }
        
        
        #endregion


        #region Locking


        /// <summary>
        /// Retrieves the specified record and performs a multi-record lock.
        /// </summary>
        /// <param name="commonObject">Contains the key values that uniquely identify the record to be locked.</param>
        /// <param name="keyNumber">Indicates how to interpret the passed key buffer in <paramref name="commonObject"/>.</param>
        /// <returns>True if the record was locked. Otherwise, returns False.</returns>
        /// <exception cref="RecordLockedException">Record or file is in use and cannot be locked fro editing.</exception>
        public bool LockMultiRecord(ref IbrSgTbl commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the lock status, so on failure the object holds
            // whatever the file's record buffer contains after the call.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A lock held elsewhere throws. Any other failure only returns false.
            if (RecordWasLocked) {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.NoError);
        }


        /// <summary>
        /// Retrieves the specified record and performs a single-record lock.
        /// </summary>
        /// <param name="commonObject">Contains the key values that uniquely identify the record to be locked.</param>
        /// <param name="keyNumber">Indicates how to interpret the passed key buffer in <paramref name="commonObject"/>.</param>
        /// <returns>True if the record was locked. Otherwise, returns False.</returns>
        /// <exception cref="RecordLockedException">Record or file is in use and cannot be locked fro editing.</exception>
        public bool LockSingleRecord(ref IbrSgTbl commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // The buffer is copied back whatever the lock status, as in LockMultiRecord.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A lock held elsewhere throws. Any other failure only returns false.
            if (RecordWasLocked) {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return (_btrStatus == BtrStatus.NoError);
        }
        

        #endregion




        #endregion
    }
}
