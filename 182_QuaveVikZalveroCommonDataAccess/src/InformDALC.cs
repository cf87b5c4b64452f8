using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;


namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Enhanced Data Access Layer Controller Object
    /// </summary>
    public class InformDALC : _BaseDALC
    {
        #region Constructors and Create/Open Methods

        /// <summary>
        /// Class Constructor
        /// </summary>
        public InformDALC()
        {
        }

        /// <summary>
        /// Class Constructor
        /// </summary>
        /// <param name="datFileName">The fully qualified DAT file path and name</param>
        /// <param name="userId">Unique User Id For Server</param>
        /// <param name="enableTimestamp">Whether timestamping is enabled</param>
        /// <param name="accessMode">Access mode to open btrieve file with</param>
        /// <param name="cacheTimeout">Client side caching timeout</param>
        /// <param name="systemId">Unique System Id For Server</param>
        public InformDALC(string datFileName, string userId=" ",
			bool enableTimestamp = true, BtrFileMode accessMode=BtrFileMode.Normal, 
            int cacheTimeout=-1, string systemId=" ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // OpenFile stores its result in _btrStatus. A missing file gets its own exception type
            // so callers can tell it apart from other open failures, which carry the status in
            // their message.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        /// <summary>
        /// Opens the Btrieve file associated with this DALC
        /// </summary>
        /// <param name="datFileName">The fully qualified DAT file path and name</param>
        /// <param name="userId">Unique User Id For Server</param>
        /// <param name="accessMode">Access mode to open btrieve file with</param>
        /// <param name="cacheTimeout">Client side caching timeout</param>
        /// <param name="systemId">Unique System Id For Server</param>
        /// <param name="enableTimestamp">Determines whether timestamping is enabled or disabled</param>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode=BtrFileMode.Normal, int cacheTimeout=-1,
			bool enableTimestamp=true, string userId=" ", string systemId= " ")
        {
            // The numeric arguments are passed through unchanged to the base overload, which opens
            // the file with this record layout.
            _btrStatus = OpenFile(datFileName,
                accessMode, cacheTimeout, enableTimestamp,
                userId, systemId, 286, 294,
                298, -1, 267, 275, 279, -1);
            return _btrStatus;
        }

        #endregion

        #region Btrieve Get/Find/Select/Goto Methods
        /// <summary>
        /// Determines whether or not the COMMOM object exists in the DAT file based on the indexed key 
        /// If it does, the COMMON object is updated with the contents of the DAT file object.
        /// </summary>
        /// <param name="commonObject">COMMON object to search for.  Will be updated if the record exists.</param>
        /// <param name="keyNumber">Which key to search by - selects the index.</param>
        public bool Exists(ref Inform commonObject, short keyNumber=0)
        {
            // On a miss, commonObject is cleared as well as the result being false, so any key
            // values set by the caller are lost.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first matching record from the DAT file based on the COMMON object entries.
        /// If the record is found the COMMON object is updated with the contents of the DAT file object.
        /// </summary>
        /// <param name="commonObject">COMMON object to search for.  Will be updated if the record  is found.</param>
        /// <param name="keyNumber">Which key to search by - selects the index.</param>
        public bool Get(ref Inform commonObject, short keyNumber=0)
        {
            // Only NoError counts as found. Every other status, including errors other than
            // not-found, returns false.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }

        /// <summary>
        /// Gets the First matching record from the DAT file based on the COMMON object's 
        /// index key.  If the record was found, the COMMON object is updated with the contents 
        /// of the DAT file object.
        /// </summary>
        /// <param name="commonObject">COMMON object to search for.  Will be updated if the record is found.</param>
        /// <param name="keyNumber">Which key to search by - selects the index.</param>
        public BtrStatus GetEqual(ref Inform commonObject, short keyNumber=0)
        {
            // The key value is taken from commonObject's buffer for the index chosen by keyNumber.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the First record from the DAT file with respect to the selected 
        /// index key.  If the record was found, the COMMON object is updated with the contents 
        /// of the DAT file object.
        /// </summary>
        /// <param name="commonObject">COMMON object to search for.  Will be updated if the record is found.</param>
        /// <param name="keyNumber">Which key to search by - selects the index.</param>
        public BtrStatus GetFirst(ref Inform commonObject, short keyNumber=0)
        {
            // The key values in commonObject do not affect which record is returned, but the
            // object is overwritten or cleared with the result.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record from the DAT file whose key is greater than the COMMON object's 
        /// index key.  If the record was found, the COMMON object is updated with the contents 
        /// of the DAT file object.
        /// </summary>
        /// <param name="commonObject">COMMON object to search for.  Will be updated if the record is found.</param>
        /// <param name="keyNumber">Which key to search by - selects the index.</param>
        public BtrStatus GetGreater(ref Inform commonObject, short keyNumber=0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record from the DAT file whose key is greater than or equal to the COMMON object's 
        /// index key.  If the record was found, the COMMON object is updated with the contents 
        /// of the DAT file object.
        /// </summary>
        /// <param name="commonObject">COMMON object to search for.  Will be updated if the record is found.</param>
        /// <param name="keyNumber">Which key to search by - selects the index.</param>
        public BtrStatus GetGreaterOrEqual(ref Inform commonObject, short keyNumber=0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the Last record from the DAT file with respect to the selected 
        /// index key.  If the record was found, the COMMON object is updated with the contents 
        /// of the DAT file object.
        /// </summary>
        /// <param name="commonObject">COMMON object to search for.  Will be updated if the record is found.</param>
        /// <param name="keyNumber">Which key to search by - selects the index.</param>
        public BtrStatus GetLast(ref Inform commonObject, short keyNumber=0)
        {
            // The key values in commonObject do not affect which record is returned, but the
            // object is overwritten or cleared with the result.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record from the DAT file whose key is less than the COMMON object's 
        /// index key.  If the record was found, the COMMON object is updated with the contents 
        /// of the DAT file object.
        /// </summary>
        /// <param name="commonObject">COMMON object to search for.  Will be updated if the record is found.</param>
        /// <param name="keyNumber">Which key to search by - selects the index.</param>
        public BtrStatus GetLess(ref Inform commonObject, short keyNumber=0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record from the DAT file whose key is less than or equal to the COMMON object's 
        /// index key.  If the record was found, the COMMON object is updated with the contents 
        /// of the DAT file object.
        /// </summary>
        /// <param name="commonObject">COMMON object to search for.  Will be updated if the record is found.</param>
        /// <param name="keyNumber">Which key to search by - selects the index.</param>
        public BtrStatus GetLessOrEqual(ref Inform commonObject, short keyNumber=0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns a List of objects of type COMMONOBJECT based on the specified key.
        /// </summary>
        /// <param name="commonObject">The common object containing the index key of interest; Set to null if getting all records.</param>
        /// <param name="keyNumber">Which Key index to use for search.  Use -1 to return all objects</param>
        public List<Inform> GetList(Inform commonObject, short keyNumber)
        {
            // -1 means a full walk of the file without a key. Any other value selects an index and
            // requires commonObject to carry the starting key.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }
            var listReturn = new List<Inform>();
            var isValidCompare = true;
    
            if (keyNumber == -1)
            {
                // commonObject is not read on this path, so it may be null.
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // The key fields in this buffer set where GetGreaterOrEqual starts. For example,
                // InformantID "A1 " on key 0 starts at the first record whose key is at or after
                // that value.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }
            // The loop ends on the first record whose key no longer matches. The index returns
            // records in key order, so every match for the starting key comes in one run after
            // GetGreaterOrEqual.
            while (_btrStatus == BtrStatus.NoError && isValidCompare)
            {
                using(var opObj = new Inform())
                {
					// The current record is copied into a separate object so its key fields can be
					// compared with the caller's key.
					opObj.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            listReturn.Add(GetRecordData());
                            break;
                        case 0:  // InformID
                            // The comparison is trimmed and case-insensitive, so padding and
                            // letter case in InformantID do not end the scan.
                            if ( opObj.InformantID.Trim().ToUpper() == commonObject.InformantID.Trim().ToUpper() )
                            {
	                            listReturn.Add(GetRecordData());
                            }
                            else
                            {
                                isValidCompare = false;
                            }
                            break;
                        case 1: // ModifiedDT
                            if ( opObj.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper() ) 
                            {
                                // With a blank ModifiedTime, every record on the given date is
                                // returned. With a time given, the scan stops at the first record
                                // whose time differs.
                                if ((opObj.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper()) && (String.IsNullOrEmpty(commonObject.ModifiedTime.Trim()) == false))
                                {
                                    isValidCompare = false;
                                }
                                else
                                {
                                    listReturn.Add(GetRecordData());
                                }
                            }
                            else
                            {
                                isValidCompare = false;
                            }
                            break;
                        // This is reached only after a record has been read. With an unsupported
                        // key and no record at or after the start, the empty list is returned
                        // instead.
                        default:				 
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }
                // The next record is read along the same path the scan started on: the keyless
                // walk for -1, otherwise the chosen index.
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    // Continuing on the same index keeps the matching records contiguous, which
                    // the early stop above relies on.
                    _btrStatus = _datFile.GetNext(keyNumber);
                }                
            }
            return listReturn;
        }

        /// <summary>
        /// Gets the Next matching record from the DAT file based on the COMMON object's 
        /// index key.  If the record was found, the COMMON object is updated with the contents 
        /// of the DAT file object.
        /// </summary>
        /// <param name="commonObject">COMMON object to search for.  Will be updated if the record is found.</param>
        /// <param name="keyNumber">Which key to search by - selects the index.</param>
        public BtrStatus GetNext(ref Inform commonObject, short keyNumber=0)
        {
            // Continues from the current position along the given index. Pass the same keyNumber
            // used to position the file.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the Previous matching record from the DAT file based on the COMMON object's 
        /// index key.  If the record was found, the COMMON object is updated with the contents 
        /// of the DAT file object.
        /// </summary>
        /// <param name="commonObject">COMMON object to search for.  Will be updated if the record is found.</param>
        /// <param name="keyNumber">Which key to search by - selects the index.</param>
        public BtrStatus GetPrevious(ref Inform commonObject, short keyNumber=0)
        {
            // Continues backwards from the current position along the given index. Pass the same
            // keyNumber used to position the file.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }


        /// <summary>
        /// Sets the current record to the record previsouly marked using the BookMark function.
        /// </summary>		
        public BtrStatus GoToBookMark(ref Inform commonObject)
        {
            // Without a bookmark, nothing is read, commonObject is left unchanged, and
            // GetEqualRequiresKeySegment is returned as the status.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                {
                    // The bookmarked record becomes the current record, and its contents replace
                    // the caller's buffer.
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
            }
            else
            {
                _btrStatus = BtrStatus.GetEqualRequiresKeySegment;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Performs an Btrieve Step First (A.K.A. Set First, GetDirect First) operation.  
        /// A Step First operation goes to the very first row (record) in the topmost/leftmost 
        /// (index segment) path.  If there are indices, then the first record with respect to 
        /// index #0 will be returned.
        /// </summary>		
        /// <param name="commonObject">COMMON object to be updated with returned record</param>
        public BtrStatus StepFirst(ref Inform commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Performs an Btrieve Step Last (A.K.A. Set Last, GetDirect Last) operation.  
        /// A Step Last operation goes to the very last row (record) in the bottom-most/right-most 
        /// (index segment) path.  If there are indices, then the last record with respect to 
        /// index #0 will be returned.
        /// </summary>
        /// <param name="commonObject">COMMON object to be updated with returned record</param>
        public BtrStatus StepLast(ref Inform commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Performs an Btrieve Step Next (A.K.A. Set Next, GetDirect Next) operation.  
        /// A Step Next operation goes to the next row(s) (record(s)) in the current 
        /// (index segment) path.  If there are indices, then the next record with respect to 
        /// the current index path followed will be returned.
        /// </summary>
        /// <param name="commonObject">COMMON object to be updated with returned record</param>
        public BtrStatus StepNext(ref Inform commonObject)
        {
            // Follows the current path from the last position and needs no key.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Performs an Btrieve Step Previous (A.K.A. Set Previous, GetDirect Previous) operation.  
        /// A Step Previous operation goes to the previous row(s) (record(s)) in the current 
        /// (index segment) path.  If there are indices, then the previous record with respect to 
        /// the current index path followed will be returned.
        /// </summary>
        /// <param name="commonObject">COMMON object to be updated with returned record</param>
        public BtrStatus StepPrevious(ref Inform commonObject)
        {
            // Follows the current path backwards from the last position and needs no key.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }


        private Inform GetRecordData()
        {
            var commonObject = new Inform();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Inform commonObject, short keyNumber=0)
        {
            // The buffer is loaded first because the key-based reads take their key value from the
            // current record buffer.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The Step operations ignore keyNumber. An opcode not listed here leaves _btrStatus at
            // its previous value.
            switch(operation)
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
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // A failed read clears the object so stale contents are never taken for a hit.
                commonObject.tClearRec();
            }
            return _btrStatus;
    
        }
        #endregion


        #region Btrieve Delete/Insert/Update Methods

        /// <summary>
        /// Deletes a record from the DAT file. This Method creates a trigger event
        /// </summary>
        /// <param name="commonObject">The object to be deleted</param>		
        public bool Delete(Inform commonObject, short keyNumber=0)
        {
            // Exists leaves the file positioned on the found record, and DeleteLast removes that
            // record. On a miss nothing is deleted and false is returned.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                return (_btrStatus == BtrStatus.NoError);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Inserts a record into the DAT file based on select criteria.  Inserted
        /// record is created from the information in the COMMON Object.
        /// This Method creates a trigger event
        /// </summary>
        /// <param name="commonObject">Common Object containing the required data to be inserted</param>
        public BtrStatus Insert(ref Inform commonObject)
        {
            // The caller's buffer is the record written. Its key values must not duplicate an
            // existing unique key, or the insert fails with a non-zero status.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                // Copied back only on success, so the caller holds the record as the engine stored
                // it. On failure the caller's object is left as it was.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;

        }

        /// <summary>
        /// InsertOrUpdate record into the DAT file based on select criteria.  
        /// </summary>
        /// <param name="commonObject">Common Object containing the required data to be inserted</param>
        public bool InsertOrUpdate(Inform commonObject, short keyNumber=0)
        {
            var localObj = new Inform();
            // The caller's buffer is copied first because Exists overwrites commonObject, either
            // with the stored record or by clearing it on a miss. The copy keeps the caller's data
            // for the write.
            localObj.tRecBuffer = commonObject.tRecBuffer;
            if (Exists(ref commonObject, keyNumber))
            {
                // Exists has just positioned the file on the matching record, so Update writes
                // over that record.
                return (Update(ref localObj) == BtrStatus.NoError);
            }
            else 
            {
                return (Insert(ref localObj) == BtrStatus.NoError);
            }            
        }

        /// <summary>
        /// Performs an update if the data in the object exists in the dat file.  Updates the record; 
        /// otherwise, performs a insert and locks the multiple records.
        /// </summary>
        /// <param name="commonObject">Common object</param>
        /// <param name="keyNumber">Key number for generic dats (unused for non-generic dats)</param>
        public BtrStatus SaveAndLockMulti(Inform commonObject, short keyNumber=0)
        {
            // Inserted records get a multi-record lock. Updated records are not locked.
            return Save(commonObject, keyNumber, BtrOpCode.LockMultipleOnGet);
        }

        /// <summary>
        /// Performs an update if the data in the object exists in the dat file.  Updates the record; 
        /// otherwise, performs a insert and locks the single record.
        /// </summary>
        /// <param name="commonObject">Common object</param>
        /// <param name="keyNumber">Key number for generic dats (unused for non-generic dats)</param>
        public BtrStatus SaveAndLockSingle(Inform commonObject, short keyNumber=0)
        {            
            // Inserted records get a single-record lock. Updated records are not locked.
            return Save(commonObject, keyNumber, BtrOpCode.LockOnGet);
        }


        /// <summary>
        /// Updates a specific record in the DAT file based on selection criteria.
        /// This Method creates a trigger event
        /// </summary>
        /// <param name="commonObject">The Common Object containing the data record to be updated</param>
        public BtrStatus Update(ref Inform commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                // Copied back only on success. Update acts on the record the file is currently
                // positioned on, so a read of that record must come first.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Performs an Btrieve 'Save' CRUD operation (insert or update single operation.)  
        /// </summary>
        /// <param name="commonObject">COMMON object to be saved to dat file</param>
        /// <param name="keyNumber">Key Number (index) to perform a save operation against</param>
        /// <param name="lockType">Locking mode to use for the save operation</param>
        private BtrStatus Save(Inform commonObject, short keyNumber=0, BtrOpCode lockType=BtrOpCode.None)
        {
            // BtrOpCode.None stands for "no lock". Only it and the two lock-on-get codes are
            // accepted.
            if (lockType != BtrOpCode.None
                && lockType != BtrOpCode.LockOnGet
                && lockType != BtrOpCode.LockMultipleOnGet)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice between update and insert rests on the status left by the last operation
            // on this DALC, not on a lookup made here. NoError means a preceding read positioned
            // the file on the record, so that record is updated; any other status leads to an
            // insert. Call a Get or Exists for the same record just before saving.
            if (_btrStatus == BtrStatus.NoError)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.NoError)
                {
                    // A lock is taken only after a successful insert. An updated record gets no
                    // lock here, and BtrOpCode.None skips locking entirely.
                    switch (lockType)
                    {
                        case BtrOpCode.LockOnGet:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.LockMultipleOnGet:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
        
            return _btrStatus;
    
        }
        /// <summary>
        /// Locks exclusive access to others matching the key.
        /// </summary>
        /// <remarks>  
        /// This feature should not be used with versions 1.10d and earlier of the Btrieve Engine. 
        /// Such versions of the engine allow the multi-record lock feature to be invoked 
        /// without the use of the appropriate key number. In that case, the operation increments 
        /// the reference count of the position block, even though no lock is placed.
        /// </remarks>
        /// <param name="commonObject">COMMON object to use when locking the multi-record</param>
        /// <param name="keyNumber">Determines the key lenght and key value of the record to be locked</param>
        public bool LockMultiRecord(ref Inform commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);	  
            // The buffer is copied back whatever the status, so the caller sees what the engine
            // left in the record after the lock attempt.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
    		// A lock held by someone else is raised as RecordLockedException instead of being
    		// returned as false.
    		if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.NoError;
        }
        /// <summary>
        /// Locks exclusive access to others matching the key.
        /// </summary>
        /// <param name="commonObject">COMMON object to use when locking the record</param>
        /// <param name="keyNumber">Determines the key lenght and key value of the record to be locked</param>
        public bool LockSingleRecord(ref Inform commonObject, short keyNumber)
        {
	        _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);	  
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // A lock held by someone else is raised as RecordLockedException. Any other failure
            // returns false.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            return _btrStatus == BtrStatus.NoError;
        }
        #endregion
    } // end of class
}
