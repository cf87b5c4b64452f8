namespace QuaveVik.Zalvero.Common.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;

    /// <summary>
    /// Data access for FFCodes records in one keyed record file. Each call leaves its result in
    /// _btrStatus, and Save reads that value to choose between insert and update, so the order of
    /// calls on one instance matters.
    /// </summary>
    public class FFCodesDALC : _BaseDALC
    {
        #region Constructors and Destructors

        public FFCodesDALC()
        {
        }

        /// <summary>
        /// Either the file opens or construction fails. A missing file throws FileNotFoundException
        /// and any other non-success status throws IOException, so a constructed instance always
        /// has its file open.
        /// </summary>
        public FFCodesDALC(
            string datFileName,
            string userId = " ",
            bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            string systemId = " ")
        {
            // OpenFile stores its result in _btrStatus as well as returning it, and the switch
            // below reads that field.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException(
                        String.Format("Unable to open file '{0}'.  LastStatus = '{1}'", datFileName, _btrStatus.ToString()));
            }
        }

        #endregion

        #region Public Methods

        public BtrStatus OpenFile(
            string datFileName,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            bool enableTimestamp = true,
            string userId = " ",
            string systemId = " ")
        {
            // The numeric arguments are fixed for this file and are passed to the base overload
            // unchanged. The result is kept in _btrStatus so that later status checks start from
            // the open result.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 694, 702, 706, 713, 564, 572, 576, -1);

            return _btrStatus;
        }

        /// <summary>
        ///     This function is a "Get/Exists" hybrid.  It will try to retrieve the record according to
        ///     the contents of the commonobject.  If the record is found, it will be returned to
        ///     the caller through the reference parameter, and "true" will be returned.  Otherwise, the
        ///     result is false and the reference parameter is cleared.
        /// </summary>
        /// <param name="commonObject">
        ///     A common object that contains initial information to retrieve the desired record.
        /// </param>
        /// <param name="keyNumber">
        ///     The key to use for the retrieval operation.
        /// </param>
        /// <returns>
        ///     True if the record was found.
        /// </returns>
        public bool Exists(ref FFCodes commonObject, short keyNumber = 0)
        {
            // Any non-success status counts as not found, not only a missing key. On a miss the
            // caller's object is cleared, so its search values are lost.
            return Get(ref commonObject, keyNumber);
        }

        public bool Get(ref FFCodes commonObject, short keyNumber = 0)
        {
            // The caller's object is overwritten with the stored record on success and cleared on
            // any failure.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        public BtrStatus GetEqual(ref FFCodes commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref FFCodes commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref FFCodes commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref FFCodes commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref FFCodes commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref FFCodes commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref FFCodes commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Returns a list of Common FFCodes objects containing records that match the criteria in the
        ///     provided Common FFCodes object.  The results are sorted according to the provided key number.
        /// </summary>
        /// <param name="commonObject">
        ///     A FFCodes containing initial data that will influence which records are
        ///     returned.
        /// </param>
        /// <param name="keyNumber">
        ///     The key to use while searching for present records in the database.
        /// </param>
        /// <returns>
        ///     A List of Common FFCodes objects configured through the parameters provided.
        /// </returns>
        public List<FFCodes> GetList(FFCodes commonObject, short keyNumber)
        {
            // -1 means every record in key 0 order with no filtering, and 0 through 5 select a
            // key. A value above 5 throws only once a first record has been read, so an empty file
            // or a start beyond the last key returns an empty list instead.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<FFCodes> results = new List<FFCodes>();
            // Set to false at the first record that no longer matches. The scan then stops after
            // the following fetch, so matches must lie in one contiguous run from the starting
            // position.
            bool matchesNotKey           = true;

            // Position to the provided key/record
            if (keyNumber == -1)
            {
                // Without a key, start at the first record of key 0. commonObject is not read on
                // this path and may be null.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // Every keyed case reads fields of commonObject, so null is rejected here before
                // the file is touched.
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // GetGreaterOrEqual takes its search value from the record buffer, so the criteria
                // must be copied in first.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus   = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Ends when a fetch fails (for example at the end of the key) or when the break below
            // fires after a mismatch.
            while (_btrStatus == BtrStatus.Success)
            {
                //Need to convert the record data that we see back to a Common
                // Object.  The expression below will build the common object
                // and dispose of it when we're done with it in each interation here.
                using (FFCodes dalcRecord = new FFCodes())
                {
                    // A throwaway copy of the current buffer, used only to compare its fields with
                    // the criteria.
                    dalcRecord.tRecBuffer = _datFile.Record.ValueRaw;

                    // Now confirm that the results match the keys.  Otherwise the
                    // query should be done when we get to the end of the selected key.
                    switch (keyNumber)
                    {
                        case -1:
                            results.Add(this.GetRecordData());
                            break;
                        case 0:
                            // Comparisons ignore surrounding spaces and letter case. For example,
                            // a stored " ab1 " matches the criterion "AB1".
                            if (dalcRecord.ID.Trim().ToUpper() == commonObject.ID.Trim().ToUpper())
                            {
                                results.Add(this.GetRecordData());
                            }
                            else
                            {
                                matchesNotKey = false; // done now, kind of a judo break;
                            }
                            break;
                        case 1: 
                            if (dalcRecord.LastName.Trim().ToUpper() == commonObject.LastName.Trim().ToUpper())
                            {
                                results.Add(this.GetRecordData());
                            }
                            else
                            {
                                matchesNotKey = false; // done now, kind of a judo break;
                            }
                            break;
                        case 2: 
                            // Troop must match. Barracks is an optional second criterion.
                            if (dalcRecord.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
                            {
                                // A blank Barracks in the criteria accepts any barracks in the
                                // troop. A non-blank one that differs ends the scan, just as a
                                // troop mismatch does.
                                if (dalcRecord.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Barracks.Trim()))
                                {
                                    matchesNotKey = false; // done now, kind of a judo break;
                                }
                                else
                                {
                                    results.Add(this.GetRecordData());
                                }
                            }
                            else
                            {
                                matchesNotKey = false; // done now, kind of a judo break;
                            }
                            break;
                        case 3: 
                            if (dalcRecord.MobileID.Trim().ToUpper() == commonObject.MobileID.Trim().ToUpper())
                            {
                                results.Add(this.GetRecordData());
                            }
                            else
                            {
                                matchesNotKey = false; // done now, kind of a judo break;
                            }
                            break;
                        case 4:
                            // ModifiedDate must match. A blank ModifiedTime accepts any time on
                            // that date, while a differing non-blank time ends the scan.
                            if (dalcRecord.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                if (dalcRecord.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    matchesNotKey = false; // done now, kind of a judo break;
                                }
                                else
                                {
                                    results.Add(this.GetRecordData());
                                }
                            }
                            else
                            {
                                matchesNotKey = false; // done now, kind of a judo break;
                            }
                            break;
                        case 5: 
                            if (dalcRecord.LogOnID.Trim().ToUpper() == commonObject.LogOnID.Trim().ToUpper())
                            {
                                results.Add(this.GetRecordData());
                            }
                            else
                            {
                                matchesNotKey = false; // done now, kind of a judo break;
                            }
                            break;
                        default:
                            // Only key numbers 0 through 5 are handled. The file has already been
                            // positioned by the time this throws.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }
                
                // Now get the next result
                if (keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    // This fetch runs even after a mismatch. The file therefore moves one record
                    // past the mismatching one before the loop exits.
                    _btrStatus = _datFile.GetNext(keyNumber);
                }

                // See if we have a case to stop processing...
                if (_btrStatus == BtrStatus.Success)
                {
                    // The mismatching record was not added. Breaking here leaves _btrStatus at
                    // Success, whereas running off the end of the key leaves the failing status
                    // instead. A following Save therefore behaves differently in the two cases.
                    if (matchesNotKey == false)
                    {
                        break; // while loop will stop anyway, so use "break;"
                    }
                }
            }

            // The file is left positioned wherever the scan stopped, and _btrStatus holds the last
            // fetch result.
            return results;
        }

        public BtrStatus GetNext(ref FFCodes commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        public BtrStatus GetPrevious(ref FFCodes commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        ///     Uses the bookmark set on the data file to retrieve the record into the
        ///     FFCodes object passed by the caller.  If no bookmark has been set,
        ///     BtrStatus.BookmarkNotSet is returned.
        /// </summary>
        /// <param name="commonObject">
        ///     An  Common FFCodes object that receives the record.
        /// </param>
        /// <returns>
        ///     A BtrStatus value indicating the result of the operation.
        /// </returns>
        public BtrStatus GoToBookMark(ref FFCodes commonObject)
        {
            // Reads by the stored bookmark and its key, so the record comes back with that key as
            // the current path.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed direct read clears the caller's object. With no bookmark set, the
                    // object is left untouched and only the status changes.
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }
            
            
            // Manually set status, since no bookmark has been set in the past
            _btrStatus = BtrStatus.BookmarkNotSet;

            return _btrStatus;
        }

        public BtrStatus StepFirst(ref FFCodes commonObject)
        {
            // The step methods pass no key number, and any keyNumber held elsewhere is ignored on
            // these paths.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPosition, ref commonObject);
        }

        public BtrStatus StepLast(ref FFCodes commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPositionLast, ref commonObject);
        }

        public BtrStatus StepNext(ref FFCodes commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.Step, ref commonObject);
        }

        public BtrStatus StepPrevious(ref FFCodes commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPositionPrevious, ref commonObject);
        }

        #endregion

        #region Private Methods

        /// <summary>
        ///     Returns a " Common FFCodes" object with the data from the data file's
        ///     current record buffer.
        /// </summary>
        /// <returns>
        ///     An " Common FFCodes": object with the record data.
        /// </returns>
        private FFCodes GetRecordData()
        {
            // The data file's record buffer contains the data to turn into a
            // Common Object.
            FFCodes commonObject = new FFCodes();
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            return commonObject;
        }

        /// <summary>
        ///     This method does actual database operations for doing get operations on a
        ///     Common FFCodes object.  It is used for the get, next, previous and step
        ///     operations.
        /// </summary>
        /// <param name="operation">
        ///     The Btrieve operation requested to be executed, eg..  BtrOpCode.GetNext
        /// </param>
        /// <param name="commonObject">
        ///     A Common FFCodes object that will be the "key" for retrieval operations.
        /// </param>
        /// <param name="keyNumber">
        ///     The 0-based key for a GetEqual type operation.
        /// </param>
        /// <returns>
        ///     A BtrStatus value indicating the result of the attempted operation.
        /// </returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref FFCodes commonObject, short keyNumber = 0)
        {
            // Assign the FFCodes's record buffer to the data file's record buffer
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // And then do some sort of get operation to it...
            switch (operation)
            {
                // The key-based gets below search with the buffer assigned above, so the caller's
                // object must hold the fields of key keyNumber. GetNext and GetPrevious move on
                // from the file's current position.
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
                case BtrOpCode.GetPosition:
                    _btrStatus = _datFile.StepFirst();
                    break;
                case BtrOpCode.GetPositionLast:
                    _btrStatus = _datFile.StepLast();
                    break;
                case BtrOpCode.Step:
                    _btrStatus = _datFile.StepNext();
                    break;
                case BtrOpCode.GetPositionPrevious:
                    _btrStatus = _datFile.StepPrevious();
                    break;
                // An unlisted operation leaves _btrStatus from the previous call. The buffer
                // handling below then follows that earlier status.
                default:
                    break;
            }
            // If we have a successful operation, set the record buffer in the passed 
            // FFCodes object to the data file's record buffer, else clear the
            // results in the Common Object
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // Callers see an emptied object on every failure, including end of file or end of
                // key while stepping.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        #endregion

        #region Deletes

        /// <summary>
        ///     Deletes a record in the file.  
        /// </summary>
        /// <param name="commonObject">
        ///     A  Common FFCodes object containing the key and deletion information that is
        ///     necessary to attempt to delete the record from disk.
        /// </param>
        /// <param name="keyNumber">
        ///     The zero-based key index the deletion request should be executed on
        /// </param>
        /// <returns>
        ///     True if the record was found and deleted, otherwise false.
        /// </returns>
        public bool Delete(FFCodes commonObject, short keyNumber = 0)
        {
            // Find the record first...
            if (Exists(ref commonObject, keyNumber) == true)
            {
                // Do the delete operation, Btrieve handles that fine.
                _btrStatus = this.DeleteLast();

                // Exists has already positioned the file on the matching record and overwritten
                // the caller's object with the stored values before DeleteLast runs. On a miss the
                // object is cleared and nothing is deleted.
                if (_btrStatus != BtrStatus.Success)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                // Record didn't exist, return false
                return false;
            }
        }

        #endregion

        #region Inserts

        /// <summary>
        ///     Inserts a new record into the data file.  On success the passed object
        ///     is set with the record buffer returned by the data file.
        /// </summary>
        /// <param name="commonObject">
        ///     The Common FFCodes object that contains the data to be inserted into the
        ///     database.
        /// </param>
        /// <returns>
        ///     Returns a BtrStatus value reflecting the status of the operation being
        ///     performed.
        /// </returns>
        public BtrStatus Insert(ref FFCodes commonObject)
        {
            // The object's buffer becomes the record written.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            
            _btrStatus = _datFile.InsertRecord();

            // On success, take the record buffer back from the data file.
            if (_btrStatus == BtrStatus.Success)
            {
                // Reading the buffer back lets the caller's object reflect what the file holds
                // after the insert. On failure the object keeps its own values.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }


            return _btrStatus;
        }

        #endregion

        #region Inserts or Updated Methods

        /// <summary>
        ///     Performs an insert or update operation against the
        ///     record provided by the caller.  If the record exists
        ///     it is updated, otherwise it is inserted.
        /// </summary>
        /// <param name="commonObject">
        ///     The object to save into the database.
        /// </param>
        /// <returns>
        ///     A boolean value indicating the successful
        ///     outcome of the operation.  True if the
        ///     record is saved/update, false if not.
        /// </returns>
        public bool InsertOrUpdate(FFCodes commonObject, short keyNumber = 0)
        {
            // Make a copy the common object, so we don't risk losing a previous
            // state and data that might need to be saved on some other operation
            
            // Use this empty object to insert or update, so the current data isn't stale
            FFCodes repositionObject = new FFCodes();
            // Exists overwrites commonObject with the stored record, or clears it on a miss. This
            // copy keeps the caller's values for the write that follows.
            repositionObject.tRecBuffer = commonObject.tRecBuffer;

            // Find the record to see if we need to insert or update...
            if (Exists(ref commonObject, keyNumber) == true)
            {
                // Update changes the record Exists has just positioned on, using the caller's
                // values. commonObject itself now holds the previously stored values.
                return (Update(ref repositionObject) == BtrStatus.Success);
            }
            else
            {
                // On a miss commonObject was cleared, so only the copy still carries the data to
                // insert.
                return (this.Insert(ref repositionObject) == BtrStatus.Success);
            }
        }

        #endregion

        #region Save, SaveAndLock, and SaveWithLock methods

        /// <summary>
        ///     Attempts to save the record, locking it for a multi operation.  If the record
        ///     doesn't exist, it is inserted.  Otherwise, if the record exists, the record
        ///     is updated.
        /// </summary>
        /// <param name="commonObject">
        ///     The Common FFCodes to save changes in, and also to lock.
        /// </param>
        /// <param name="keyNumber">
        ///     A zero-based Btrieve Index to save and lock as part of the save
        ///     operation.
        /// </param>
        /// <returns>
        ///     Returns an easily interpreted BtrStatus indicating the result of the
        ///     requested save and lock operation.
        /// </returns>
        public BtrStatus SaveAndLockMulti(FFCodes commonObject, short keyNumber = 0)
        {
            // Locks are taken only when Save inserts. The update path returns without locking.
            return Save(commonObject, keyNumber, BtrOpCode.MultiLock);
        }

        /// <summary>
        ///     Attempts to save the record, locking it for a single operation.  If the record
        ///     doesn't exist, it is inserted.  Otherwise, if the record exists, the record
        ///     is updated.
        /// </summary>
        /// <param name="commonObject">
        ///     The Common FFCodes to save changes in, and also to lock.
        /// </param>
        /// <param name="keyNumber">
        ///     A zero-based Btrieve Index to save and lock as part of the save
        ///     operation.
        /// </param>
        /// <returns>
        ///     Returns an easily interpreted BtrStatus indicating the result of the
        ///     requested save and lock operation.
        /// </returns>
        public BtrStatus SaveAndLockSingle(FFCodes commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.SingleLock);
        }

        /// <summary>
        ///     Attempts to save the record.  If the last operation did not succeed, the
        ///     record is inserted.  Otherwise, it is updated.
        /// </summary>
        /// <param name="commonObject">
        ///     The Common FFCodes containing record information to save and lock.
        /// </param>
        /// <param name="keyNumber">
        ///     A zero-based Btrieve Index to save and lock as part of the save
        ///     operation.
        /// </param>
        /// <param name="lockType">
        ///     A BtrOpCode value of BtrOpCode.SingleLock, BtrOpCode.MultiLock
        ///     or BtrOpCode.Unknown.  Should be left out if the record
        ///     should not be locked as part of the save/insert routine.
        /// </param>
        /// <exception cref="ArgumentOutOfRangeException">
        ///     Raised when the lockType is not
        ///     BtrOpCode.SingleLock
        ///     BtrOpCode.MultiLock
        ///     BtrOpCode.Unknown
        /// </exception>
        /// <returns>
        ///     Returns an easily interpreted BtrStatus indicating the result of
        ///     the save/insert and lock requests.
        /// </returns>
        private BtrStatus Save(FFCodes commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Unknown)
        {
            // Validate the lockType variable...
            if (lockType != BtrOpCode.Unknown &&
                lockType != BtrOpCode.SingleLock &&
                lockType != BtrOpCode.MultiLock)
            {
                // Only no lock, single lock or multi lock is accepted. Anything else throws before
                // the file is touched.
                throw new ArgumentOutOfRangeException("lockType");
            }

            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Insert or update is decided by the status of the previous operation on this
            // instance, not by a lookup. A successful get must therefore come right before a save
            // that is meant to update.
            if (_btrStatus != BtrStatus.Success)
            {
                // After any failed previous call, including a miss, Save inserts, which can fail
                // if the key already exists.
                _btrStatus = _datFile.InsertRecord();

                // See if we want to lock the record,
                // and that we successfully inserted
                // the data into the table...
                if (_btrStatus == BtrStatus.Success)
                {
                    // The lock runs only after a successful insert. It replaces _btrStatus with
                    // the lock result and may throw RecordLockedException.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleLock:
                            // Lock a single record based on the passed key number
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultiLock:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default:
                            break;
                    } //switch
                }
            }
            else
            {
                // Updates the record the file is positioned on, which is the one from the
                // preceding successful operation.
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            
            // After an insert with a lock, this is the lock status rather than the insert status.
            return _btrStatus;
        }

        #endregion

        #region Updates

        /// <summary>
        ///     Performs an update with the record buffer of the object passed by the
        ///     caller.
        /// </summary>
        /// <param name="commonObject">
        ///     An Common FFCodes object containing the record values
        ///     for a particular objects database record.
        /// </param>
        /// <returns>
        ///     Returns an easily interpreted BtrStatus indicating the result of the
        ///     requested update operation.
        /// </returns>
        public BtrStatus Update(ref FFCodes commonObject)
        {
            // The file updates its current record, so this record must have been fetched on this
            // instance first.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            
            // On failure the caller's object keeps the values it was given.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        #endregion

        #region Locking methods

        /// <summary>
        ///     Attempts to lock a single record in the correct file mode using multi
        ///     record based on a passed Common Object and the key to use for locking
        ///     the data.
        /// </summary>
        /// <param name="commonObject">
        ///     The object to use for locking the record.
        /// </param>
        /// <param name="keyNumber">
        ///     The zero-based btrieve key/index number to use in locking the
        ///     record.
        /// </param>
        /// <returns>
        ///     Returns true if
        ///     the operation was successful
        ///     (BtrStatus.Success).
        /// </returns>
        public bool LockMultiRecord(ref FFCodes commonObject, short keyNumber)
        {
            // Assign the  FFCodes record buffer to the actual file buffer...
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The lock reads with the given key from the buffer assigned above. The buffer is
            // copied back whatever the status, so on failure the caller's object holds what the
            // file buffer holds.
            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // Assign _datFile record buffer to the  Common FFCodes record
            // buffer to keep in sync...
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Check to see if the record was locked as part of the
            // latest operation...
            if (this.RecordWasLocked)
            {
                // A record held elsewhere raises this exception instead of returning false.
                // Callers that only check the bool result will not see it.
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            // False covers every other failure, including a key value that is not found.
            return (_btrStatus == BtrStatus.Success);
        }

        /// <summary>
        ///     Attempts to lock a single record in the correct file mode using
        ///     single record based on a passed Common Object and the key to use
        ///     for locking the data.  On success the method returns true,
        ///     otherwise the result is false.
        /// </summary>
        /// <param name="commonObject">
        ///     The object to use for locking the record.
        /// </param>
        /// <param name="keyNumber">
        ///     The zero-based btrieve key/index number to use in locking the
        ///     record.
        /// </param>
        /// <returns>
        ///     Returns true if
        ///     the operation was successful
        ///     (BtrStatus.Success).
        /// </returns>
        public bool LockSingleRecord(ref FFCodes commonObject, short keyNumber)
        {
            // Assign the  FFCodes record buffer to the actual file buffer...
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            // Assign _datFile record buffer to the  Common FFCodes record
            // buffer to keep in sync...
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // Check to see if the record was locked as part of the
            // latest operation...
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (_btrStatus == BtrStatus.Success);
        }

        #endregion
    }
}
