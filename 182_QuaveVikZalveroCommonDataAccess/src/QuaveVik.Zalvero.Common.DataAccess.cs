namespace QuaveVik.Zalvero.Common.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;
    using QuaveVik.Zalvero.Database;

    /// <summary>
    /// Provides Data Access Layer Functionality for the [OT_TOTAL_REF] DAT file.
    /// </summary>
    public class OtTotalDALC : _BaseDALC
    {
        /// <summary>
        /// ID_KEY is index 0. SEQUENCE_NUMBER_KEY is -1 and is used only by GetList to mean
        /// physical record order instead of an index.
        /// </summary>
        private const Int16 ID_KEY = 0, SEQUENCE_NUMBER_KEY = -1;

        /// <summary>
        /// Initializes a new instance of the <see cref="OtTotalDALC"/> class.
        /// </summary>
        public OtTotalDALC() : base() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="OtTotalDALC"/> class and opens the DAT file.
        /// </summary>
        /// <param name="datFileName">Name of the DAT file.  Include Path and Extension</param>
        /// <param name="userId">The client tracking user id to insert into any affected records.</param>
        /// <param name="enableTimestamp">A value indicating whether or not to enable record timestamps.</param>
        /// <param name="accessMode">The BTrieve file access mode.  Determines how the file is accessed and if the file is to be encrypted.</param>
        /// <param name="cacheTimeout">The database cache timeout value (in milliseconds). A cache timeout is how long the cached data will be valid.  Pass -1 to disable caching.</param>
        /// <param name="systemId">The system id.</param>
        /// <exception cref="FileNotFoundException">If the DAT file does not exist.</exception>
        /// <exception cref="IOException">If the DAT file could not be opened for another reason.</exception>
        public OtTotalDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // OpenFile stores its result in _btrStatus, and the switch below turns it into
            // exceptions. A missing file gives FileNotFoundException and any other non-OK status
            // gives an IOException naming the status, so a constructed instance always has an open
            // file.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.OperationOk:
                    break;  //Everything is fine.
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #region DAT File Open Operation

        /// <summary>
        /// Opens and or creates the DAT file.
        /// </summary>
        /// <param name="datFileName">Name of the DAT file to open. This should include the directory path and file extension.</param>
        /// <param name="cacheTimeout">The cache timeout setting for the open DAT file instance.  Cache timeout is the amount of time (in milliseconds) a set of data will remain in the cache before being refreshed.</param>
        /// <param name="enableTimestamp">A value indicating whether or not to enable the TIMESTAMP_G and GIS_REPLICATION fields.  When this is disabled those fields will not be updated on any operation.</param>
        /// <param name="accessMode">The BTRIEVE file access mode.  Determines how the file is opened.</param>
        /// <param name="userId">The USER_ID to save into the USERID_G field on any database operations.</param>
        /// <param name="systemId">The SYSTEM_ID to save into the SYSTEMID_G field on any database operations.</param>
        /// <returns>Completion status of the last operation.</returns>
        public BtrStatus OpenFile(
            string datFileName, 
            BtrFileMode accessMode = BtrFileMode.Normal, 
            int cacheTimeout = -1, 
            bool enableTimestamp = true, 
            string userId = " ", 
            string systemId = " ")
        {
            // The status is kept in the field as well as returned, because the constructor and a
            // later Save read it from there.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 106, 114,
                118, -1, 9, 17, 21, -1);
            
            return _btrStatus;
        }

        #endregion

        #region Btrieve Get Operations

        /// <summary>
        /// Determines whether or not the specified common object exist in the DAT file.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The index/key number to use when performing this validation.</param>
        /// <returns>true if the common object exists; otherwise false.</returns>
        public new bool Exists(ref OtTotal commonObject, Int16 keyNumber = ID_KEY)
        {
            // This is a read, not a bare test. On a hit commonObject is replaced by the stored
            // record and the file is positioned on it. On a miss commonObject is cleared.
            return (Get(ref commonObject, keyNumber));
        }

        /// <summary>
        /// Sets the current DAT file record to the matching record on the give key and gets the common object's data.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The index/key number to use when performing this operation.</param>
        /// <returns>true if the common object was successfully obtained; otherwise false.</returns>
        /// <seealso cref="GetEqual"/>
        public new bool Get(ref OtTotal commonObject, Int16 keyNumber = ID_KEY)
        {
            // Only OperationOk counts as found; every other status, including not found, gives
            // false.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.OperationOk);
        }

        /// <summary>
        /// Gets the equal record to the passed in common object and returns its database completion status.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The index/key number to use when performing this operation.</param>
        /// <returns>The database completion status of the operation.</returns>
        public BtrStatus GetEqual(ref OtTotal commonObject, Int16 keyNumber = ID_KEY)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Gets the first record in the DAT file and returns its database completion status.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The index/key number to use when performing this operation.</param>
        /// <returns>The database completion status of the operation.</returns>
        public BtrStatus GetFirst(ref OtTotal commonObject, Int16 keyNumber = ID_KEY)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Gets the first record in the DAT file that is greater than the current record and returns its database completion status.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The index/key number to use when performing this operation.</param>
        /// <returns>The database completion status of the operation.</returns>
        public BtrStatus GetGreater(ref OtTotal commonObject, Int16 keyNumber = ID_KEY)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Gets the first record in the DAT file that is greater than or equal to the specified value and returns its database completion status.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The index/key number to use when performing this operation.</param>
        /// <returns>The database completion status of the operation.</returns>
        public BtrStatus GetGreaterOrEqual(ref OtTotal commonObject, Int16 keyNumber = ID_KEY)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Gets the last record in the DAT file and returns its database completion status.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The index/key number to use when performing this operation.</param>
        /// <returns>The database completion status of the operation.</returns>
        public BtrStatus GetLast(ref OtTotal commonObject, Int16 keyNumber = ID_KEY)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Gets the first record in the DAT file that is less than the specified value and returns its database completion status.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The index/key number to use when performing this operation.</param>
        /// <returns>The database completion status of the operation.</returns>
        public BtrStatus GetLess(ref OtTotal commonObject, Int16 keyNumber = ID_KEY)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Gets the first record in the DAT file that is less than or equal to the specified value and returns its database completion status.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The index/key number to use when performing this operation.</param>
        /// <returns>The database completion status of the operation.</returns>
        public BtrStatus GetLessOrEqual(ref OtTotal commonObject, Int16 keyNumber = ID_KEY)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Gets a list of records that match the search that is performed using the passed in index.  The commonObject should set the search values.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The index/key number to use when performing this operation.</param>
        /// <returns>The list of records that match your search.</returns>
        /// <exception cref="System.ArgumentNullException">If the commonObject is null.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">If the given index/key number is not greater than -1 (special ordering).</exception>
        /// <exception cref="System.ArgumentException">If the given index/key number is not valid for OT_TOTAL_REF.</exception>
        public List<OtTotal> GetList(OtTotal commonObject, Int16 keyNumber)
        {
            // -1 selects physical record order, and any key below it is rejected before the file
            // is touched. Keys above 0 pass this check and are rejected only inside the loop.
            if (keyNumber < SEQUENCE_NUMBER_KEY)
                throw new ArgumentOutOfRangeException("keyNumber");

            List<OtTotal> lstItems = new List<OtTotal>();
            bool recordIsValid = true;

            // Physical order starts at the first record and needs no search values, so
            // commonObject may be null on this path only.
            if (keyNumber == SEQUENCE_NUMBER_KEY)
            {
                _btrStatus = _datFile.GetFirst();
            }
            else
            {
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");

                //Set the Record Data Buffer
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // This positions on the first key at or after the search values in commonObject,
                // so the walk starts at the first possible match even when no record equals them
                // exactly.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // The loop ends at the first non-OK status, including end of file, or once
            // recordIsValid is cleared. A key above 0 throws only when a record has been read, so
            // if nothing is found it returns an empty list instead.
            while (_btrStatus == BtrStatus.OperationOk && recordIsValid)
            {
                using (OtTotal recordData = new OtTotal())
                {
                    //Keep a copy of this record's buffer
                    recordData.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case SEQUENCE_NUMBER_KEY:
                            {
                                OtTotal listItem = GetRecordData();
                                {
                                    lstItems.Add(listItem);
                                }
                                break;
                            }
                        case ID_KEY:
                            {
                                // The ID match ignores case and surrounding blanks, so a stored ID
                                // "ab12  " matches a search ID "AB12". The first record whose ID
                                // differs ends the walk, so only records that follow on from the
                                // starting position are collected.
                                if (recordData.ID.Trim().ToUpper() == commonObject.ID.Trim().ToUpper())
                                {
                                    // A blank or all-whitespace search job type matches every job
                                    // type of the ID. A non-blank one ends the walk at the first
                                    // record of that ID with another job type, so later records of
                                    // the same ID are not returned.
                                    if (recordData.JobType.Trim().ToUpper() != commonObject.JobType.Trim().ToUpper() &&
                                    !String.IsNullOrEmpty(commonObject.JobType.Trim()))
                                    {
                                            recordIsValid = false;
                                    }
                                    else
                                    {
                                        OtTotal listItem = GetRecordData();
                                        {
                                            lstItems.Add(listItem);
                                        }
                                    }
                                    break;
                                }

                                recordIsValid = false;
                                break;
                            }
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");

                    }	//End Switch (keyNumber)
                }

                // Follow-up reads must keep the ordering of the first read: no key for physical
                // order, the search key otherwise.
                if (keyNumber == SEQUENCE_NUMBER_KEY)
                {
                    _btrStatus = _datFile.GetNext();
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return (lstItems);
        }

        /// <summary>
        /// Gets the next record in the DAT file and returns its database completion status.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The index/key number to use when performing this operation.</param>
        /// <returns>The database completion status of the operation.</returns>
        public BtrStatus GetNext(ref OtTotal commonObject, Int16 keyNumber = ID_KEY)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Gets the previous record in the DAT file and returns its database completion status.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The index/key number to use when performing this operation.</param>
        /// <returns>The database completion status of the operation.</returns>
        public BtrStatus GetPrevious(ref OtTotal commonObject, Int16 keyNumber = ID_KEY)
        {
            return (ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber));
        }

        /// <summary>
        /// Goes to ('Gets') the bookmark location in the dat file.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>BtrStatus.OperationOk(0) if successful; otherwise a BtrStatus indicating the problem.</returns>
        /// <!-- No exceptions can be thrown. -->
        public BtrStatus GoToBookMark(ref OtTotal commonObject)
        {
            // Without a set bookmark no read is made, commonObject is left as it was, and
            // InvalidRecordAddress is returned. The read uses the stored bookmark position and
            // key, so commonObject's buffer is never used as input.
            if (_datFile.BookmarkIsSet)
            {
                //Get the bookmark data
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.OperationOk)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
            }
            else
            {
                _btrStatus = BtrStatus.InvalidRecordAddress;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Gets the first record in the DAT file using the previously set special ordering sequence.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>The database completion status of the operation.</returns>
        public BtrStatus StepFirst(ref OtTotal commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Gets the last record in the DAT file using the previously set special ordering sequence.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>The database completion status of the operation.</returns>
        public BtrStatus StepLast(ref OtTotal commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Gets the next record in the DAT file using the previously set special ordering sequence.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>The database completion status of the operation.</returns>
        public BtrStatus StepNext(ref OtTotal commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Gets the previous record in the DAT file using the previously set special ordering sequence.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>The database completion status of the operation.</returns>
        public BtrStatus StepPrevious(ref OtTotal commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <returns>A object that contains the current data for this record.</returns>
        private OtTotal GetRecordData()
        {
            OtTotal recordData = new OtTotal();
            {
                //Save this record's data
                recordData.tRecBuffer = _datFile.Record.ValueRaw;
                return recordData;
            }
        }

        /// <summary>
        /// Executes the specified btrieve operation and updated the given common object's data if applicable.
        /// </summary>
        /// <param name="operation">type of operation to perform.</param>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The index/key number to use when performing this operation.</param>
        /// <returns>The database completion status of the operation.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref OtTotal commonObject, Int16 keyNumber = ID_KEY)
        {
            // The Equal, Greater and Less reads take their search values from this buffer, so it
            // must be loaded before the call.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;  //Set the Record Data Buffer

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
                // Step operations ignore keyNumber and move through the file in physical record
                // order.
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
            }	//End Switch (operation)

            // On failure the caller's object is cleared rather than left holding its search
            // values, so a failed read never hands back the old contents.
            if (_btrStatus == BtrStatus.OperationOk)
            {
                //Copy the record bufer
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                //Clear output because of errors
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        #endregion

        #region Btrieve Update Operations

        /// <summary>
        /// Deletes the specified common object.
        /// First check to see if the record exists in the DAT file, then deletes it.
        /// </summary>
        /// <param name="commonObject">The common object to delete.</param>
        /// <param name="keyNumber">The index/key number to use when performing this operation.</param>
        /// <returns>A boolean value indicating if the delete process was successful.</returns>
        public bool Delete(OtTotal commonObject, Int16 keyNumber = ID_KEY)
        {
            // Exists leaves the file positioned on the matched record. DeleteLast is called with
            // no record or key, so it relies on that position, and no other file operation may run
            // between these two calls.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.OperationOk)
                    return (true);
                else
                    return (false);
            }
            else
            {
                return (false);
            }
        }

        /// <summary>
        /// Inserts the specified common object to the DAT file.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>The BtrStatus result of the Insert operation.</returns>
        /// <exception cref="QuaveVik.Zalvero.Database.RecordLockedException">If the file or record is locked protecting it from being inserted to.  
        /// If this happens you will need to unlock the file or record using LockMultiRecord, LockSingleRecord or UnLockDATFile.  
        /// This operation does not lock the inserted row.</exception>
        public BtrStatus Insert(ref OtTotal commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            // On failure commonObject keeps the values passed in. No lock is taken on the inserted
            // record.
            if (_btrStatus == BtrStatus.OperationOk)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Updates the specified common object to the DAT file.
        /// </summary>
        /// <param name="commonObject">The common object to Insert or Update.</param>
        /// <param name="keyNumber">The index/key number to use when performing this operation.</param>
        /// <returns>A boolean value indicating if the Insert or Update process was successful.</returns>
        /// <exception cref="QuaveVik.Zalvero.Database.RecordLockedException">If the file or record is locked protecting it from being inserted to.  
        /// If this happens you will need to unlock the file or record using LockMultiRecord, LockSingleRecord or UnLockDATFile.  
        /// This operation does not lock the inserted row.</exception>
        public bool InsertOrUpdate(OtTotal commonObject, Int16 keyNumber = ID_KEY)
        {
            OtTotal insObject = new OtTotal();
            // The buffer is taken before Exists runs. Exists replaces commonObject's buffer with
            // the stored record on a hit and clears it on a miss, so the write below uses
            // insObject and not commonObject.
            insObject.tRecBuffer = commonObject.tRecBuffer;

            if (Exists(ref commonObject, keyNumber))
                return (Update(ref insObject) == BtrStatus.OperationOk);
            else
                return (Insert(ref insObject) == BtrStatus.OperationOk);
        }

        /// <summary>
        /// Saves a record in the DAT File.  If it is inserted then the record is multi-locked for editing.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The index/key number to use when performing this operation.</param>
        /// <returns>The database completion status of the operation.</returns>
        /// <!-- This is done to abstract some of the complexity away from the developer.  -->
        /// <exception cref="QuaveVik.Zalvero.Database.RecordLockedException">If the file or record is locked protecting it from being inserted to.  
        /// If this happens you will need to unlock the file or record using LockMultiRecord, LockSingleRecord or UnLockDATFile.  
        /// This operation will take place a multi-lock on an inserted row.</exception>
        public BtrStatus SaveAndLockMulti(OtTotal commonObject, Int16 keyNumber = ID_KEY)
        {
            return (Save(commonObject, keyNumber, BtrOpCode.LockMulti));
        }

        /// <summary>
        /// Saves a record in the DAT File.  If it is inserted then the record is single-locked for editing.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The index/key number to use when performing this operation.</param>
        /// <returns>The database completion status of the operation.</returns>
        /// <!-- This is done to abstract some of the complexity away from the developer.  -->
        /// <exception cref="QuaveVik.Zalvero.Database.RecordLockedException">If the file or record is locked protecting it from being inserted to.  
        /// If this happens you will need to unlock the file or record using LockMultiRecord, LockSingleRecord or UnLockDATFile.  
        /// This operation will take place a single-lock on an inserted row.</exception>
        public BtrStatus SaveAndLockSingle(OtTotal commonObject, Int16 keyNumber = ID_KEY)
        {
            return (Save(commonObject, keyNumber, BtrOpCode.LockSingle));
        }

        /// <summary>
        /// Updates the specified common object to the DAT file.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>The BtrStatus result of the update operation.</returns>
        public BtrStatus Update(ref OtTotal commonObject)
        {
            // The update is written to the file's current record, so that record has to be fetched
            // on this instance first. The buffer supplies the new field values.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.UpdateRecord();
            // On failure commonObject keeps the values passed in, unlike the read methods, which
            // clear it.
            if (_btrStatus == BtrStatus.OperationOk)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            return _btrStatus;
        }

        /// <summary>
        /// Saves a record in the DAT File.  If it is inserted then the record is locked (multi or single) for editing.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The index/key number to use when performing this operation.</param>
        /// <param name="lockType">The record lock type to perform: None, BtrOpCode.LockSingle or BtrOpCode.LockMulti.</param>
        /// <returns>The database completion status of the operation.</returns>
        /// <!-- This is done to abstract some of the complexity away from the developer.  -->
        /// <exception cref="System.ArgumentOutOfRangeException">if lockType is not of BtrOpCode.None, BtrOpCode.LockSingle or BtrOpCode.LockMulti.</exception>
        private BtrStatus Save(OtTotal commonObject, Int16 keyNumber = ID_KEY, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None, LockSingle and LockMulti pass this check, and None saves without locking.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMulti)
                throw new ArgumentOutOfRangeException("lockType");

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice between update and insert rests on the status left by the last operation
            // on this instance, not on a lookup made here. After a successful Get or Exists on the
            // record it updates, and after any non-OK status it inserts.
            if (_btrStatus == BtrStatus.OperationOk)
            {
                _btrStatus = _datFile.UpdateRecord();
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();

                if (_btrStatus == BtrStatus.OperationOk)
                {
                    // The lock result is not checked here, but the lock methods overwrite
                    // _btrStatus, so Save returns the lock's status rather than the insert's. A
                    // lock conflict throws RecordLockedException after the record has already been
                    // inserted.
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingle:
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.LockMulti:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// Locks the multi record of a specific ID for editing.
        /// </summary>
        /// <param name="commonObject">The common object to lock the record on.</param>
        /// <param name="keyNumber">The index/key number to use when performing this operation.</param>
        /// <returns>A boolean value indicating whether or not the record was successfully locked for editing.</returns>
        /// <exception cref="RecordLockedException">If the file or record is already locked for editing.  
        /// If this happens you will need to unlock the file or record using LockMultiRecord, LockSingleRecord or UnLockDATFile.</exception>
        public bool LockMultiRecord(ref OtTotal commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;  //Set the Record Data Buffer
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the lock status.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;  //Copy the record bufer

            // The lock conflict is checked before the status, so a record held elsewhere throws
            // RecordLockedException rather than returning false. False means any other failure.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            else if (_btrStatus == BtrStatus.OperationOk)
            {
                return (true);
            }
            else
            {
                return (false);
            }
        }

        /// <summary>
        /// Locks the single record of a specific ID for editing.
        /// </summary>
        /// <param name="commonObject">The common object to lock the record on.</param>
        /// <param name="keyNumber">The index/key number to use when performing this operation.</param>
        /// <returns>A boolean value indicating whether or not the record was successfully locked for editing.</returns>
        /// <exception cref="RecordLockedException">If the file or record is already locked for editing.  
        /// If this happens you will need to unlock the file or record using LockMultiRecord, LockSingleRecord or UnLockDATFile.</exception>
        public bool LockSingleRecord(ref OtTotal commonObject, Int16 keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;  //Set the Record Data Buffer
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;  //Copy the record bufer

            // As with the multi lock, a conflict throws, any other failure returns false, and the
            // buffer has already been copied back.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            else if (_btrStatus == BtrStatus.OperationOk)
            {
                return (true);
            }
            else
            {
                return (false);
            }
        }

        #endregion
    }
}
