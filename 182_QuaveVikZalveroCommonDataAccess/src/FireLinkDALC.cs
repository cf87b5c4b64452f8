using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Each instance wraps one open data file and keeps the most recent status in _btrStatus.
    /// Nearly every method overwrites that status, and Save branches on it, so the order of calls
    /// on an instance matters.
    /// </summary>
    public class FireLinkDALC : _BaseDALC
    {
        #region FireLinkDALC

        /// <summary>
        /// Opens nothing. OpenFile must succeed before any other member is used.
        /// </summary>
        public FireLinkDALC() {}

        /// <summary>
        /// Unlike OpenFile, this reports failure by throwing. FileNotFound becomes
        /// FileNotFoundException, and every other non-Ok status becomes IOException with the status
        /// in its message.
        /// </summary>
        public FireLinkDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }
        #endregion FireLinkDALC

        #region Methods

        #region OpenFile

        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The eight trailing values are fixed for this record type and are passed unchanged to
            // the base overload.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 61, 69, 73, -1, 80, 88, 92, -1);
            return _btrStatus;
        }
        #endregion OpenFile

        #region Get Operations

        #region Exists Operation

        /// <summary>
        /// Attempts to locate a record.  Returns a true/false based on if the record was found.
        /// </summary>
        public bool Exists(ref FireLink commonObject, short keyNumber = 0)
        {
            // Same call as Get, so it also overwrites the object. On a hit it holds the stored
            // record, and on a miss it is cleared.
            return Get(ref commonObject, keyNumber);
        }
        #endregion Exists Operation

        #region Get Operation

        /// <summary>
        /// Attempts to acquire an exact match on the primary key for the FireLink record type.
        /// If successful, the commonObject's values will be updated to reflect the
        /// values contained in the retrieved record, and the method will return true.
        /// Otherwise, the method will update the commonObject's values to empty/zero values,
        /// and return false. 
        /// </summary>
        /// <returns>A value indicating if the get operation was successful.</returns>
        public bool Get(ref FireLink commonObject, short keyNumber = 0)
        {
            // Only Ok counts as found. The exact failure status is still available in _btrStatus.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
        }

        /// <summary>
        /// Uses a GetEqual Operation to retrieve a single FireLink record.
        /// Does not manipulate the "_seekingMulti", or reset "_lastGetMultiOperation" data members. 
        /// </summary>
        /// <param name="commonObject">The FireLink object to populate.</param>
        /// <param name="keyNumber">The key to use in the GetEqual operation.</param>
        /// <returns>The BtrStatus message from the get operation.</returns>
        public BtrStatus GetEqual(ref FireLink commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Uses a GetFirst Operation to retrieve a single FireLink record.
        /// Does not manipulate the "_seekingMulti", or reset "_lastGetMultiOperation" data members. 
        /// </summary>
        /// <param name="commonObject">The FireLink object to populate.</param>
        /// <param name="keyNumber">The key to use in the GetFirst operation.</param>
        /// <returns>The BtrStatus message from the get operation.</returns>
        public BtrStatus GetFirst(ref FireLink commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Uses a GetGreater Operation to retrieve a single FireLink record.
        /// Does not manipulate the "_seekingMulti", or reset "_lastGetMultiOperation" data members. 
        /// </summary>
        /// <param name="commonObject">The FireLink object to populate.</param>
        /// <param name="keyNumber">The key to use in the GetGreater operation.</param>
        /// <returns>The BtrStatus message from the get operation.</returns>
        public BtrStatus GetGreater(ref FireLink commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Uses a GetGreaterOrEqual Operation to retrieve a single FireLink record.
        /// Does not manipulate the "_seekingMulti", or reset "_lastGetMultiOperation" data members. 
        /// </summary>
        /// <param name="commonObject">The FireLink object to populate.</param>
        /// <param name="keyNumber">The key to use in the GetGreaterOrEqual operation.</param>
        /// <returns>The BtrStatus message from the get operation.</returns>
        public BtrStatus GetGreaterOrEqual(ref FireLink commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Uses a GetLast Operation to retrieve a single FireLink record.
        /// Does not manipulate the "_seekingMulti", or reset "_lastGetMultiOperation" data members. 
        /// </summary>
        /// <param name="commonObject">The FireLink object to populate.</param>
        /// <param name="keyNumber">The key to use in the GetLast operation.</param>
        /// <returns>The BtrStatus message from the get operation.</returns>
        public BtrStatus GetLast(ref FireLink commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Uses a GetLess Operation to retrieve a single FireLink record.
        /// Does not manipulate the "_seekingMulti", or reset "_lastGetMultiOperation" data members. 
        /// </summary>
        /// <param name="commonObject">The FireLink object to populate.</param>
        /// <param name="keyNumber">The key to use in the GetLess operation.</param>
        /// <returns>The BtrStatus message from the get operation.</returns>
        public BtrStatus GetLess(ref FireLink commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Uses a GetLessOrEqual Operation to retrieve a single FireLink record.
        /// Does not manipulate the "_seekingMulti", or reset "_lastGetMultiOperation" data members. 
        /// </summary>
        /// <param name="commonObject">The FireLink object to populate.</param>
        /// <param name="keyNumber">The key to use in the GetLessOrEqual operation.</param>
        /// <returns>The BtrStatus message from the get operation.</returns>
        public BtrStatus GetLessOrEqual(ref FireLink commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Uses a "get greater or equal" or "get first" operation, depending on input keyNumber,
        /// to retrieve multiple records based on the common object's relevant key, and returns all of the retrieved records 
        /// in a list.
        /// </summary>
        /// <param name="commonObject">
        /// The FireLink object whose link values filter the returned list.  It is not used when
        /// keyNumber is -1.  Otherwise, a "get greater or equal" positions the file on the
        /// first read, and "get next's" occur on subsequent reads, until a record no longer
        /// matches the object's link values.
        /// </param>
        /// <param name="keyNumber">
        /// The key segment to use in the get operations.  Setting this to -1 will result in a
        /// "get first" being called over the primary key, which in effect starts at the beginning of
        /// the file to retrieve all records.
        /// </param>
        public List<FireLink> GetList(FireLink commonObject, short keyNumber)
        {
            // Only values below -1 are rejected here. Keys above 2 reach the default case only
            // when the first read returns Ok, so on an empty file or with no record at or past the
            // key, they return an empty list instead of throwing.
            if (keyNumber < -1) { throw new ArgumentOutOfRangeException("keyNumber"); }

            List<FireLink> commonObjectList = new List<FireLink>();
            // True means keep reading. Any failed filter sets it false and ends the loop after the
            // current record.
            bool done = true;

            if (keyNumber == -1)
            {
                // Starts at the beginning of the file. The filter object is never read on this
                // path, so it may be null.
                _btrStatus = _datFile.GetFirst();			
            }
            else
            {
                // Checked only here because the -1 path never touches the object.
                if (commonObject == null) { throw new ArgumentNullException("commonObject"); }
                // Loading the object's buffer gives GetGreaterOrEqual the key values to position
                // from.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Stops at the first non-Ok status, including end of file, or at the first record that
            // fails the filter. A failing record ends the scan rather than being skipped, so only
            // the contiguous run of matches that follows the starting position is returned.
            while (_btrStatus == BtrStatus.Ok && done)
            {
                using (FireLink commonObjectRowData = new FireLink())
                {
                    // This copy is used only for comparing fields and is disposed at the end of
                    // each pass.
                    commonObjectRowData.tRecBuffer = _datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            commonObjectList.Add(GetRecordData());
                            break;
                        case 0:
                            
                            // The link type must always match. Comparisons trim and upper-case
                            // both sides, so " fire " and "FIRE" are equal.
                            if (commonObjectRowData.Link1Type.Trim().ToUpper() != commonObject.Link1Type.Trim().ToUpper())
                            {
                                //if link type don't match then we are already to far
 		                        done = false;
                                break;
                            }
                            // A blank Link1 in the filter accepts any Link1. For example, with
                            // Link1Type "A" and Link1 "", every following record of type "A" is
                            // returned until the type changes.
                            if ((commonObjectRowData.Link1.Trim().ToUpper() != commonObject.Link1.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.Link1.Trim()))
                            {
                                done = false;
                                break;
                            }
                            // A blank Link2Type or Link2 in the filter is likewise skipped. A set
                            // value that differs still ends the whole scan.
                            if ((commonObjectRowData.Link2Type.Trim().ToUpper() != commonObject.Link2Type.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.Link2Type.Trim()))
                            {
                                done = false;
                                break;
                            }
                            if ((commonObjectRowData.Link2.Trim().ToUpper() != commonObject.Link2.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.Link2.Trim()))
                            {
                                done = false;
                                break;
                            }
                            commonObjectList.Add(GetRecordData());
                            break;
                        case 1:
                            // Key 1 filters on Link1Type and Link1 only, and Link2 fields are
                            // ignored.
                            if (commonObjectRowData.Link1Type.Trim().ToUpper() != commonObject.Link1Type.Trim().ToUpper())
                            {
                                //if link type don't match then we are already to far
 		                        done = false;
                                break;
                            }
                            if ((commonObjectRowData.Link1.Trim().ToUpper() != commonObject.Link1.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.Link1.Trim()))
                            {
                                done = false;
                                break;
                            }
                            commonObjectList.Add(GetRecordData());
                            break;
                        case 2:
                            // Key 2 filters on Link2Type and Link2 only, and Link1 fields are
                            // ignored.
                            if (commonObjectRowData.Link2Type.Trim().ToUpper() != commonObject.Link2Type.Trim().ToUpper())
                            {
                                //if link type don't match then we are already to far
 		                        done = false;
                                break;
                            }
                            if ((commonObjectRowData.Link2.Trim().ToUpper() != commonObject.Link2.Trim().ToUpper()) && !string.IsNullOrEmpty(commonObject.Link2.Trim()))
                            {
                                done = false;
                                break;
                            }
                            commonObjectList.Add(GetRecordData());
                            break;
					    default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }
                // The next read must use the same key as the positioning read. GetFirst was issued
                // without a key, so its path continues with the keyless GetNext.
                if (keyNumber == -1)
                    _btrStatus = _datFile.GetNext();
                else
                    _btrStatus = _datFile.GetNext(keyNumber);
            }
            return commonObjectList;
        }

        /// <summary>
        /// Uses a GetNext Operation to retrieve a single FireLink record.
        /// Does not manipulate the "_seekingMulti", or reset "_lastGetMultiOperation" data members. 
        /// </summary>
        /// <param name="commonObject">The FireLink object to populate.</param>
        /// <param name="keyNumber">The key to use in the GetNext operation.</param>
        /// <returns>The BtrStatus message from the get operation.</returns>
        public BtrStatus GetNext(ref FireLink commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Uses a GetPrevious Operation to retrieve a single FireLink record.
        /// Does not manipulate the "_seekingMulti", or reset "_lastGetMultiOperation" data members. 
        /// </summary>
        /// <param name="commonObject">The FireLink object to populate.</param>
        /// <param name="keyNumber">The key to use in the GetPrevious operation.</param>
        /// <returns>The BtrStatus message from the get operation.</returns>
        public BtrStatus GetPrevious(ref FireLink commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Uses a GetDirect operation to retrieve a record from the file, based on the bookmark
        /// stored on the _datFile cursor.  If no relevant record was found, the common object will
        /// populate fields with empty/zero values.  If a record was found, the common object
        /// will be populated with the appropriate values.  The resulting BtrStatus message is returned.
        /// If no bookmark has been set, a DataDictionaryReadOnly status message is 
        /// returned.
        /// </summary>
        /// <param name="commonObject">The object to populate with retrieved data, if any.</param>
        /// <returns>The btr operation's status.</returns>
        public BtrStatus GoToBookMark(ref FireLink commonObject)
        {
            // Reads by the stored bookmark and the key it was recorded with.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                // As with the other reads, a failed read clears the object.
                if (_btrStatus == BtrStatus.Ok) { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
                else { commonObject.tClearRec(); }
                return _btrStatus;
            }
            else
            {
                //No bookmark set!
                
                _btrStatus = BtrStatus.DataDictionaryReadOnly;
                return _btrStatus;
            }
        }

        /// <summary>
        /// Uses a GetStepFirst operation to retireve a record from the open file, and sets the file's
        /// position for future get operations.  Preserves the recently accessed data that is populated
        /// in the common object.  The common object is populated with the rec buffer retrieved from the
        /// corresponding retrieved file's record (if any).    
        /// </summary>
        /// <param name="commonObject">The objec to populate with retrieved data, if any.</param>
        /// <returns>The btr operation's status.</returns>
        public BtrStatus StepFirst(ref FireLink commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Uses a GetStepLast operation to retireve a record from the open file, and sets the file's
        /// position for future get operations.  Preserves the recently accessed data that is populated
        /// in the common object.  The common object is populated with the rec buffer retrieved from the
        /// corresponding retrieved file's record (if any).    
        /// </summary>
        /// <param name="commonObject">The objec to populate with retrieved data, if any.</param>
        /// <returns>The btr operation's status.</returns>
        public BtrStatus StepLast(ref FireLink commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Uses a GetStepNext operation to retireve a record from the open file, and sets the file's
        /// position for future get operations.  Preserves the recently accessed data that is populated
        /// in the common object.  The common object is populated with the rec buffer retrieved from the
        /// corresponding retrieved file's record (if any).    
        /// </summary>
        /// <param name="commonObject">The objec to populate with retrieved data, if any.</param>
        /// <returns>The btr operation's status.</returns>
        public BtrStatus StepNext(ref FireLink commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Uses a GetStepPrevious operation to retireve a record from the open file, and sets the file's
        /// position for future get operations.  Preserves the recently accessed data that is populated
        /// in the common object.  The common object is populated with the rec buffer retrieved from the
        /// corresponding retrieved file's record (if any).    
        /// </summary>
        /// <param name="commonObject">The objec to populate with retrieved data, if any.</param>
        /// <returns>The btr operation's status.</returns>
        public BtrStatus StepPrevious(ref FireLink commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }
        #endregion Get Operation

        #region PerformBtrieveGetMultiOperation
       
        /// <summary>
        /// Builds a fresh object from whatever is in the file's record buffer at the moment of the
        /// call.
        /// </summary>
        private FireLink GetRecordData()
        {
            FireLink commonObject = new FireLink();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }
        /// <summary>
        /// Provides the basis for executing get operations.
        /// </summary>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref FireLink commonObject, short keyNumber = 0)
        {
            // The object's buffer is loaded first so that key-based reads search on its key
            // values. The step operations take no key, and keyNumber is not used for them.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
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

            // On any non-Ok status the object is cleared, so after a failed read it no longer
            // holds the values it was searched with.
            if (_btrStatus == BtrStatus.Ok) { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
            else { commonObject.tClearRec(); }
            return _btrStatus;
        }
        #endregion PerformBtrieveGetMultiOperation

        #endregion Get Operations

        #region Delete

        /// <summary>
        /// Performs a get equal on the common object's relevant key, and if a relevant record is found,
        /// it deletes the record.  Returns a value indicating if the record was successfully deleted.
        /// </summary>
        /// <param name="commonObject">
        /// The object to use in locating the relevant record.  NOTE: The values of the object
        /// will reflect the last attempt at retrieving a record.  
        /// </param>
        /// <param name="keyNumber">The key to use in the locate operation.</param>
        /// <returns>A value indicating if the record was successfully deleted.</returns>
        public bool Delete(FireLink commonObject, short keyNumber = 0)
        {
            // Exists overwrites the passed object, so after this call it holds the stored record
            // or is cleared, whatever the delete result.
            if (Exists(ref commonObject, keyNumber))
            {
                // Runs straight after the successful GetEqual inside Exists, with no other file
                // operation in between.
                _btrStatus = this.DeleteLast();
                if (_btrStatus == BtrStatus.Ok) { return true; }
                else { return false; }
            }
            else { return false; }
        } 
        #endregion Delete
        
        #region Insert

        /// <summary>
        /// The insertRecord method checks the open flag. If the file is open, then it checks
        ///	CheckBounds to verify that the buffer LEN property is not longer than the buffer length.
        ///	If the Record.Length is less than Record.BufferLength and CheckBounds is True then the
        ///	Record.Length is set to the buffer length. InsertRecord then uses the Btrieve function 2
        ///	(INSERT) To add the contents of the record buffer to the end of the file. Following the
        ///	insertion operation, InsertRecord increments the TotalRecordsInFile property if the function
        ///	was successful. An insertion operation does not change the file position. After a successful
        ///	insert operation, InsertRecord sends a RecordChanged event. If the Btrieve status code is
        ///	not zero, InsertRecord raises an IOError event. When the Record.Length has been changed,
        ///	it is changed back to the original Record length.
        /// </summary>
        public BtrStatus Insert(ref FireLink commonObject)
        {
            // The object's buffer becomes the record written.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            // The buffer is copied back only on success. On failure the object keeps the values it
            // was given.
            if (_btrStatus == BtrStatus.Ok) { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
            return _btrStatus;
        } 
        #endregion Insert

        #region InsertOrUpdate
        
        /// <summary>
        /// Attempts to locate the supplied object's relevant record, using the supplied key number.
        /// If it is found, an update is done on the record using the provided commonObject; otherwise, an insert
        /// is done.  NOTE:  The given record's field values should be populated before calling this method.
        /// </summary>
        /// <param name="commonObject">
        /// The object to use in locating the relevant record.  NOTE: The values of the object
        /// will ultimately reflect the update/insert 
        /// </param>
        /// <param name="keyNumber">
        /// The key to use in the locate operation.</param>
        /// <returns>A value indicating if the update/insert was successful.</returns>
        public bool InsertOrUpdate(FireLink commonObject, short keyNumber = 0)
        {
            // The caller's values are copied before Exists, because Exists replaces the object's
            // buffer with the stored record or clears it. The copy is what gets written. The
            // caller's object is left holding what Exists read, not the saved values.
            FireLink updateInsertCommonObject = new FireLink();
            updateInsertCommonObject.tRecBuffer = commonObject.tRecBuffer;
            // Update follows directly on the successful GetEqual in Exists.
            if (Exists(ref commonObject, keyNumber))
            { return (Update(ref updateInsertCommonObject) == BtrStatus.Ok); }
            else
            { return (Insert(ref updateInsertCommonObject) == BtrStatus.Ok); }
        }
        #endregion InsertOrUpdate

        #region SaveAndLock

        /// <summary>
        /// Attempts to save a record based on the values within the common object.  If the common
        /// object represents an existing record, it uses an update operation (and the associated lock);
        /// otherwise, it inserts it and locks the record, using the appropriate lock based on the multi
        /// parameter.  Returns a btrStatus message indicating the result of the save operation.  
        /// </summary>
        /// <param name="commonObject">
        /// The object to use in locating the relevant record, and which subsequently determines the
        /// save operation to use.  NOTE: The values of the object will ultimately reflect the save operation 
        /// performed.
        /// </param>
        /// <param name="keyNumber"> The key to use in the save operation.</param>
        /// <returns>A BtrStatus message indicating the result of saving the record.</returns>
        public BtrStatus SaveAndLockMulti(FireLink commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMultiRecord);
        }
        
        /// <summary>
        /// Attempts to save a record based on the values within the common object.  If the common
        /// object represents an existing record, it uses an update operation (and the associated lock);
        /// otherwise, it inserts it and locks the record, using the appropriate lock based on the multi
        /// parameter.  Returns a btrStatus message indicating the result of the save operation.  
        /// </summary>
        /// <param name="commonObject">
        /// The object to use in locating the relevant record, and which subsequently determines the
        /// save operation to use.  NOTE: The values of the object will ultimately reflect the save operation 
        /// performed.
        /// </param>
        /// <param name="keyNumber"> The key to use in the save operation.</param>
        /// <returns>A BtrStatus message indicating the result of saving the record.</returns>
        public BtrStatus SaveAndLockSingle(FireLink commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingleRecord);
        } 
        #endregion SaveAndLock

        #region Update

        /// <summary>
        /// The method UpdateRecord checks the open flag. If the file is open, then it checks
        ///	CheckBounds to verify that the buffer LEN property is not longer than the buffer length. If
        ///	the Record.Length is less than Record.BufferLength and CheckBounds is True then the Record.Length
        ///	is set to the buffer length. UpdateRecord then uses the Btrieve function 3 (UPDATE) to update
        ///	the current record with the contents of the record buffer. Since the update operation does not
        ///	change the file indexes or the file position, neither is affected. If, however, the file is
        ///	set for accelerated access, the acceleration access buffer is automatically updated if the update operation 
        ///	was successful. If the Btrieve status
        ///	code is not zero, UpdateRecord raises an IOError event. When the Record.Length has been changed,
        ///	it is changed back to the original Record length.
        /// </summary>
        public BtrStatus Update(ref FireLink commonObject)
        {
            // Writes the object's buffer over the current record, so a get or lock should have
            // positioned the file first.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord(-1);
            // The buffer is copied back only on success.
            if (_btrStatus == BtrStatus.Ok) { commonObject.tRecBuffer = _datFile.Record.ValueRaw; }
            return _btrStatus;
        } 
        #endregion Update

        #region Locking

        #region Save and Lock

        /// <summary>
        /// Attempts to save a record based on the values within the common object.  If the last
        /// operation succeeded, it uses an update operation;
        /// otherwise, it inserts it and locks the record, using the appropriate lock based on the lockType
        /// parameter.  Returns a btrStatus message indicating the result of the save operation.  
        /// </summary>
        /// <param name="commonObject">
        /// The object to use in locating the relevant record, and which subsequently determines the
        /// save operation to use.  NOTE: The values of the object will ultimately reflect the save operation 
        /// performed.
        /// </param>
        /// <param name="keyNumber"> The key to use in the save operation.</param>
        /// <param name="lockType">
        /// How the record should be locked--a multi-lock, single-lock, or manual locking.
        /// The values for lockType should be BtrOpCode.LockMultiRecord, BtrOpCode.LockSingleRecord,
        /// or BtrOpCode.Undefined (where BtrOpCode.undefined will result in manual locking)
        /// </param>
        /// <returns>A BtrStatus message indicating the result of saving the record.</returns>
        private BtrStatus Save(FireLink commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Undefined)
        {
            // Only these three lock types are accepted. Undefined inserts without locking.
            if ((lockType != BtrOpCode.Undefined) && (lockType != BtrOpCode.LockSingleRecord) && (lockType != BtrOpCode.LockMultiRecord))
            { throw new ArgumentOutOfRangeException("lockType"); }
    
            // Update versus insert is decided by the status left by the previous operation on this
            // instance, not by a lookup here. Ok from an earlier get or lock leads to an update,
            // and any other status, including a failed get, leads to an insert.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            if (_btrStatus == BtrStatus.Ok)
            {
                // update record
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                // The update branch neither locks nor copies the buffer back to the object.
                // keyNumber is used only by the lock after an insert.
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.Ok)
                {
                    switch(lockType)
                    {
                        case BtrOpCode.LockSingleRecord:
                            // The lock overwrites _btrStatus, so Save then returns the lock's
                            // status, not the insert's. A held lock surfaces as
                            // RecordLockedException from the lock method.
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
        #endregion Save and Lock

        #region ByKeyValue

        /// <summary>
        /// Method to lock a record based on whether the record is being used under multi-context.
        /// </summary>        
        public bool LockMultiRecord(ref FireLink commonObject, short keyNumber)
        {
            // The object's buffer supplies the key values the lock uses to find the record.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // Copied back whatever the status, unlike the get operations, which clear the object
            // on failure.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // When RecordWasLocked is set, the method throws instead of returning false. False
            // therefore means some other non-Ok status.
            if (RecordWasLocked) { throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0); }
            return (_btrStatus == BtrStatus.Ok);
        }

        /// <summary>
        /// Method to lock a record based on whether the record is being used under single-context.
        /// </summary>        
        public bool LockSingleRecord(ref FireLink commonObject, short keyNumber)
        {
            // The object's buffer supplies the key values the lock uses to find the record.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // Copied back whatever the status, unlike the get operations, which clear the object
            // on failure.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            // When RecordWasLocked is set, the method throws instead of returning false. False
            // therefore means some other non-Ok status.
            if (RecordWasLocked) { throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0); }
            return (_btrStatus == BtrStatus.Ok);
        }

        #endregion ByKeyValue
        #endregion Locking

        #endregion Methods
    }
}
