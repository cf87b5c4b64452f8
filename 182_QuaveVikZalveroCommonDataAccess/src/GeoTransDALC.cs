namespace QuaveVik.Zalvero.Common.DataAccess
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;
    using QuaveVik.Zalvero.Database;

    //******************************************************************************************

    /// <summary>
    /// Data Access Layer Component (BtrieveAPI) - ClassHeader
    /// </summary>
    public class GeoTransDALC : _BaseDALC
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GeoTransDALC"/> class.
        /// </summary>
        public GeoTransDALC()
        {
        }

        public GeoTransDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // The constructor either opens the file or throws. A missing file gives
            // FileNotFoundException, and any other failure gives IOException with the status. Use
            // the parameterless constructor with OpenFile to get the status without an exception.
            switch (this._btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    {
                        throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
                    }
            }
        }

        /// <summary>
        /// The result is also kept in _btrStatus, which Save later uses to choose between update
        /// and insert.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            this._btrStatus = this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, -1, -1, -1, -1, 143, 151, 155, -1);
            return this._btrStatus;
        }

        /// <summary>
        /// Checks GeoTrans for existence using the key provided
        /// </summary>
        /// <param name="commonObject">Criteria used to check for existence</param>
        /// <param name="keyNumber">Key used to check for existence (0 unless specified)</param>
        /// <returns>True when found; False otherwise</returns>
        public bool Exists(ref GeoTrans commonObject, short keyNumber = 0)
        {
            // This is the same read as Get, so a found record replaces the contents of
            // commonObject and a miss clears them.
            return this.Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets GeoTrans using the key provided
        /// </summary>
        /// <param name="commonObject">Criteria used to get the record</param>
        /// <param name="keyNumber">Key used to get the record (0 unless specified)</param>
        /// <returns>True when successful; False otherwise</returns>
        public bool Get(ref GeoTrans commonObject, short keyNumber = 0)
        {
            // Any status other than NoError gives false, not only a missing record.
            return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        public BtrStatus GetEqual(ref GeoTrans commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetFirst(ref GeoTrans commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreater(ref GeoTrans commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        public BtrStatus GetGreaterOrEqual(ref GeoTrans commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        public BtrStatus GetLast(ref GeoTrans commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        public BtrStatus GetLess(ref GeoTrans commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        public BtrStatus GetLessOrEqual(ref GeoTrans commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        public List<GeoTrans> GetList(GeoTrans commonObject, short keyNumber)
        {
            // Key -1 means the whole file. A key above 3 is rejected only when a first record is
            // found. If the first positioning call fails, an empty list comes back with no
            // exception.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var ResultList = new List<GeoTrans>();
            bool AddRecord = true;

            //The empty key uses a different base to position the needle...
            if (keyNumber == -1)
            {
                // Key -1 lists every record in key 0 order with no filtering, so commonObject may
                // be null here. Keys 0 to 3 require it.
                this._btrStatus = this._datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }

                // The criteria buffer acts as the search key, so the list starts at the first
                // record at or after those values.
                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
            }

            // Records arrive in key order, starting at the search values, so matching records form
            // one run. The loop ends at the first record that differs instead of reading the rest
            // of the file.
            while (this._btrStatus == BtrStatus.NoError && AddRecord)
            {
                // TestRec is used only for comparison. The record added to the list is built
                // separately from the same buffer.
                using (var TestRec = new GeoTrans())
                {
                    TestRec.tRecBuffer = this._datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            ResultList.Add(this.GetRecordData());
                            break;
                        case 0:
                            if (TestRec.MapID.Trim().ToUpper() == commonObject.MapID.Trim().ToUpper())
                            {
                                // A blank criteria field matches any value, and every comparison
                                // ignores case and surrounding spaces. MapID must always match.
                                // The list ends at the first record whose non-blank fields differ.
                                // For example, MapID "A" with only ZALVEROJur "X" set lists the
                                // run of records with MapID A and jurisdiction X.
                                if (TestRec.ZALVEROJur.Trim().ToUpper() != commonObject.ZALVEROJur.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.ZALVEROJur.Trim()))
                                {
                                    // break leaves only the switch. The cleared flag ends the
                                    // while loop after the next record has been read, so one more
                                    // GetNext runs before the loop exits.
                                    AddRecord = false;
                                    break;
                                }
                                if (TestRec.ZALVEROStreetName.Trim().ToUpper() != commonObject.ZALVEROStreetName.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.ZALVEROStreetName.Trim()))
                                {
                                    AddRecord = false;
                                    break;
                                }
                                if (TestRec.ZALVEROStreetSuf.Trim().ToUpper() != commonObject.ZALVEROStreetSuf.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.ZALVEROStreetSuf.Trim()))
                                {
                                    AddRecord = false;
                                    break;
                                }
                                if (TestRec.ZALVEROStreetPreDir.Trim().ToUpper() != commonObject.ZALVEROStreetPreDir.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.ZALVEROStreetPreDir.Trim()))
                                {
                                    AddRecord = false;
                                    break;
                                }
                                if (TestRec.ZALVEROStreetPostDir.Trim().ToUpper() != commonObject.ZALVEROStreetPostDir.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.ZALVEROStreetPostDir.Trim()))
                                {
                                    AddRecord = false;
                                    break;
                                }
                                ResultList.Add(this.GetRecordData());
                                break;
                            }
                            AddRecord = false;
                            break;
                        case 1:
                            // Key 1 requires MapID to match, and MapStreetName too when it is
                            // given.
                            if (TestRec.MapID.Trim().ToUpper() == commonObject.MapID.Trim().ToUpper())
                            {
                                if (TestRec.MapStreetName.Trim().ToUpper() != commonObject.MapStreetName.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.MapStreetName.Trim()))
                                {
                                    AddRecord = false;
                                    break;
                                }
                                ResultList.Add(this.GetRecordData());
                                break;
                            }
                            AddRecord = false;
                            break;
                        case 2:
                            // Key 2 needs an exact AutoId match and has no wildcard field.
                            if (TestRec.AutoId.Trim().ToUpper() == commonObject.AutoId.Trim().ToUpper())
                            {
                                ResultList.Add(this.GetRecordData());
                                break;
                            }
                            AddRecord = false;
                            break;
                        case 3:
                            // ModifiedDate must match. A blank ModifiedTime lists every record for
                            // that date.
                            if (TestRec.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                if (TestRec.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    AddRecord = false;
                                    break;
                                }
                                ResultList.Add(this.GetRecordData());
                                break;
                            }
                            AddRecord = false;
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                //Get the next record
                if (keyNumber == -1)
                {
                    // Stepping follows the same key that positioned the first record, so the run
                    // stays in that key's order.
                    this._btrStatus = this._datFile.GetNext(0);
                }
                else
                {
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                }
            }
            return ResultList;
        }

        /// <summary>
        /// Retrieves the next record in the file corresponding to the key.
        /// </summary>
        /// <param name="commonObject">Criteria used to get the record</param>
        /// <param name="keyNumber">Key being followed (0 if not specified)</param>
        /// <returns>BtrieveAPI.GoodStat when successful, error code when not successful</returns>
        public BtrStatus GetNext(ref GeoTrans commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves the previous record in the file corresponding to the key.
        /// </summary>
        /// <param name="commonObject">Criteria used to get the record</param>
        /// <param name="keyNumber">Key being followed (0 if not specified)</param>
        /// <returns>BtrieveAPI.GoodStat when successful, error code when not successful</returns>
        public BtrStatus GetPrevious(ref GeoTrans commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        public BtrStatus GoToBookMark(ref GeoTrans commonObject)
        {
            // Without a bookmark no file call is made. InvalidRecordAddress is returned and
            // commonObject is left unchanged.
            if (this._datFile.BookmarkIsSet)
            {
                this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);
                if (this._btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed direct read clears the object, as the keyed reads do.
                    commonObject.tClearRec();
                }

                return this._btrStatus;
            }
            this._btrStatus = BtrStatus.InvalidRecordAddress;
            return this._btrStatus;
        }

        /// <summary>
        /// Finds the first record in the file regardless of key (for small files).
        /// </summary>
        /// <param name="commonObject">Reference to Common Object holding data</param>
        /// <returns>Appropriate btrStatus from Btrieve API</returns>
        public BtrStatus StepFirst(ref GeoTrans commonObject)
        {
            // Step operations take no key number, so the order does not follow any index.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Finds the last record in the file regardless of key (for small files).
        /// </summary>
        /// <param name="commonObject">Reference to Common Object holding data</param>
        /// <returns>Appropriate btrStatus from Btrieve API</returns>
        public BtrStatus StepLast(ref GeoTrans commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Finds the next record in the file regardless of key (for small files).
        /// </summary>
        /// <param name="commonObject">Reference to Common Object holding data</param>
        /// <returns>Appropriate btrStatus from Btrieve API</returns>
        public BtrStatus StepNext(ref GeoTrans commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Finds the previous record in the file regardless of key (for small files).
        /// </summary>
        /// <param name="commonObject">Reference to Common Object holding data</param>
        /// <returns>Appropriate btrStatus from Btrieve API</returns>
        public BtrStatus StepPrevious(ref GeoTrans commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        private GeoTrans GetRecordData()
        {
            GeoTrans NewRecord = new GeoTrans();
            NewRecord.tRecBuffer = this._datFile.Record.ValueRaw;
            return NewRecord;
        }

        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref GeoTrans commonObject, short keyNumber = 0)
        {
            // The caller's values are loaded into the file's record buffer before every operation,
            // so keyed reads search from them.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    this._btrStatus = this._datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.GetFirst:
                    this._btrStatus = this._datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.GetGreater:
                    this._btrStatus = this._datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.GetGreaterOrEqual:
                    this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetLast:
                    this._btrStatus = this._datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.GetLess:
                    this._btrStatus = this._datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.GetLessOrEqual:
                    this._btrStatus = this._datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetNext:
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.GetPrevious:
                    this._btrStatus = this._datFile.GetPrevious(keyNumber);
                    break;
                case BtrOpCode.StepFirst:
                    this._btrStatus = this._datFile.StepFirst();
                    break;
                case BtrOpCode.StepLast:
                    this._btrStatus = this._datFile.StepLast();
                    break;
                case BtrOpCode.StepNext:
                    this._btrStatus = this._datFile.StepNext();
                    break;
                case BtrOpCode.StepPrevious:
                    this._btrStatus = this._datFile.StepPrevious();
                    break;
            }

            if (this._btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            else
            {
                // On a miss the object is cleared, so Get and Exists wipe the caller's criteria.
                // Keep a copy if they are needed after a failed lookup.
                commonObject.tClearRec();
            }

            return this._btrStatus;
        }

        /// <summary>
        /// Deletes GeoTrans using the key provided
        /// </summary>
        /// <param name="commonObject">Criteria used to identify the record to delete</param>
        /// <param name="keyNumber">Key used to identify what to delete (0 unless specified)</param>
        /// <returns>True when successful; False otherwise</returns>
        public bool Delete(GeoTrans commonObject, short keyNumber = 0)
        {
            // Exists reads the record by key immediately before DeleteLast, so the record deleted
            // is the one just found. Exists also overwrites commonObject with that record, or
            // clears it when none is found.
            if (this.Exists(ref commonObject, keyNumber))
            {
                this._btrStatus = this.DeleteLast();
                if (this._btrStatus == BtrStatus.NoError)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Inserts (writes) GeoTrans into FilePath
        /// </summary>
        /// <param name="commonObject">Reference to Common Object holding data</param>
        /// <returns>Appropriate btrStatus from Btrieve API</returns>
        public BtrStatus Insert(ref GeoTrans commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.InsertRecord();
            if (this._btrStatus == BtrStatus.NoError)
            {
                // The buffer is copied back only on success, so after a failed insert commonObject
                // still holds the values that were passed in.
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }

            return this._btrStatus;
        }

        /// <summary>
        /// Checks existence for GeoTrans using the index provided, then performs 
        /// insert or update as appropriate.
        /// </summary>
        /// <param name="commonObject">Reference to Common Object holding data</param>
        /// <returns>True when successful; False otherwise</returns>
        public bool InsertOrUpdate(GeoTrans commonObject, short keyNumber = 0)
        {
            //Create a new object
            var SaveObj = new GeoTrans();
            // The copy is taken before Exists runs, because Exists overwrites commonObject with
            // the record it finds, or clears it on a miss. The saved copy keeps the caller's
            // values for the update or the insert.
            SaveObj.tRecBuffer = commonObject.tRecBuffer;

            //First, try to locate using the key
            if (this.Exists(ref commonObject, keyNumber))
            {
                //We're doing an update...
                return this.Update(ref SaveObj) == BtrStatus.NoError;
            }
            else
            {
                //We're doing an insert.
                return this.Insert(ref SaveObj) == BtrStatus.NoError;
            }
        }

        /// <summary>
        /// Saves data to Btrieve file with multiple records locked.
        /// </summary>
        /// <param name="commonObject">Criteria used to save the record</param>
        /// <param name="keyNumber">Key used to save the record (required when locking)</param>
        /// <returns>Appropriate BtrStatus codes related to the Btrieve Update/Insert Operations</returns>
        /// <remarks>Save() attempts an update when the last operation succeeded; otherwise it performs an insert.</remarks>
        public BtrStatus SaveAndLockMulti(GeoTrans commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.InsertWithMultiLock);
        }

        /// <summary>
        /// Saves data to Btrieve file with a single record locked.
        /// </summary>
        /// <param name="commonObject">Criteria used to save the record</param>
        /// <param name="keyNumber">Key used to save the record (required when locking)</param>
        /// <returns>Appropriate BtrStatus codes related to the Btrieve Update/Insert Operations</returns>
        /// <remarks>Save() attempts an update when the last operation succeeded; otherwise it performs an insert.</remarks>
        public BtrStatus SaveAndLockSingle(GeoTrans commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.InsertWithSingleLock);
        }

        /// <summary>
        /// Updates the last keyed record that was read from the data file
        /// </summary>
        /// <param name="commonObject">Reference to Common Object holding data</param>
        /// <returns>Appropriate btrStatus from Btrieve API</returns>
        public BtrStatus Update(ref GeoTrans commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.UpdateRecord(-1);
            if (this._btrStatus == BtrStatus.NoError)
            {
                // Only a successful update copies the buffer back. On failure commonObject keeps
                // the values that were passed in.
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }

            return this._btrStatus;
        }

        /// <summary>
        /// Saves data to Btrieve file.
        /// </summary>
        /// <param name="commonObject">Criteria used to save the record</param>
        /// <param name="keyNumber">Key used to save the record (0 unless lockType is set)</param>
        /// <param name="lockType">OpCode for locking update operations</param>
        /// <returns>Appropriate BtrStatus codes related to the Btrieve Update/Insert Operations</returns>
        private BtrStatus Save(GeoTrans commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Null)
        {
            // Only Null or one of the two insert lock codes is accepted. Null saves without
            // locking.
            if (lockType != BtrOpCode.Null && lockType != BtrOpCode.InsertWithSingleLock && lockType != BtrOpCode.InsertWithMultiLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Update or insert is chosen from the status of the previous operation on this
            // instance, not from a lookup made here. A successful read of the record just before
            // the call leads to an update. Any failed call, such as a miss on Get, leads to an
            // insert.
            if (this._btrStatus == BtrStatus.NoError)
            {
                //Update the record
                this._btrStatus = this._datFile.UpdateRecord(-1);
            }
            else
            {
                //Attempt to insert the record
                this._btrStatus = this._datFile.InsertRecord();
                if (this._btrStatus == BtrStatus.NoError)
                {
                    //Lock the record for future updates
                    switch (lockType)
                    {
                        case BtrOpCode.InsertWithSingleLock:
                            // Locking runs only after a new record is inserted, never after an
                            // update. The lock call replaces _btrStatus, so Save returns the lock
                            // result rather than the insert result. A lock conflict throws
                            // RecordLockedException after the insert has already been written.
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.InsertWithMultiLock:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return this._btrStatus;
        }

        /// <summary>
        /// Reads and locks the record with a multiple-record lock.
        /// </summary>
        /// <param name="commonObject">Reference to Common Object holding data</param>
        /// <param name="keyNumber">Key to follow, 'locked' by this operation.</param>
        /// <returns>True when successful; False otherwise</returns>
        public bool LockMultiRecord(ref GeoTrans commonObject, short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so after a failed lock commonObject
            // holds the current contents of the file's record buffer. A lock conflict throws
            // instead of returning false.
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return this._btrStatus == BtrStatus.NoError;
        }

        /// <summary>
        /// Reads and locks the record with a single-record lock.
        /// </summary>
        /// <param name="commonObject">Reference to Common Object holding data</param>
        /// <param name="keyNumber">Key to follow, 'locked' by this operation.</param>
        /// <returns>True when successful; False otherwise</returns>
        public bool LockSingleRecord(ref GeoTrans commonObject, short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockSingleRecord(keyNumber);
            // The buffer is copied back whatever the status, and a lock conflict throws rather
            // than returning false.
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return this._btrStatus == BtrStatus.NoError;
        }
    }
}
