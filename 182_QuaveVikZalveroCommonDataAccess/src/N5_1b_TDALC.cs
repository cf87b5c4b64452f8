namespace QuaveVik.Zalvero.Common.DataAccess
{
    #region Using Directives

    using System;
    using System.Collections.Generic;

    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;

    #endregion

    /// <summary>
    /// Common class to provide Data Access to the N5_1b table in Btrieve.
    /// </summary>
    /// <remarks>
    /// Generated 03/09/2014 11:15:46
    ///
    /// All instance methods perform the requested action and record the result in
    /// the LastStatus property BtrStatus
    ///
    /// It is possible to exceed the datfile's cache size when doing chained operations.
    /// Make sure to dispose of this object when done.
    /// </remarks>
    public class N5_1b_TDALC : _BaseDALC
    {

        #region Constructors - Connections - Open/Close

        /// <summary>
        /// This instance has no file open until OpenFile is called and succeeds.
        /// </summary>
        public N5_1b_TDALC()
        { }

        /// <summary>
        /// Creates a new N5_1b_TDALC instance using the provided values.
        /// </summary>
        /// <param name="datFileName"></param>
        /// <param name="userId"></param>
        /// <param name="enableTimestamp"></param>
        /// <param name="cacheTimeout"></param>
        /// <exception cref="System.IO.FileNotFoundException">Thrown if datFileName does not exist.</exception>
        /// <exception cref="System.IO.IOException">Thrown if file could not be opened.</exception>
        public N5_1b_TDALC(String datFileName, String userId = " ", Boolean enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, String systemId = " ")
        {
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Any open failure throws, so a constructed instance always has its file open. A
            // missing file is reported separately so callers can catch that case on its own.
            if (this._btrStatus != BtrStatus.Success)
            {
                if (this._btrStatus == BtrStatus.FileNotFound)
                {
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                }

                throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
            }
        }

        /// <summary>
        /// Opens the DAT file for Data Access
        /// </summary>
        /// <param name="datFileName"></param>
        /// <param name="userId"></param>
        /// <param name="enableTimestamp"></param>
        /// <param name="cacheTimeout"></param>
        /// <returns>BtrStatus indicating the status of the open.</returns>
        public BtrStatus OpenFile(String datFileName, BtrFileMode accessMode = BtrFileMode.Normal, Int32 cacheTimeout = -1, Boolean enableTimestamp = true, String userId = " ", String systemId = " ")
        {
            // These fixed arguments are passed unchanged to the base overload for this table. The
            // result is kept as LastStatus as well as being returned.
            this._btrStatus = this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 277, 285, 289, -1, 296, 304, 308, -1);
            return this._btrStatus;
        }

        #endregion

        #region Read Operations

        /// <summary>
        /// Accessor method to determine if a record exists in the DAT file.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public Boolean Exists(ref N5_1b_T commonObject, Int16 keyNumber = 0)
        {
            // This is a full read, not just a check. It moves the cursor and overwrites or clears
            // commonObject, as Get does.
            return this.Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Accessor method to retrieve a record
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public Boolean Get(ref N5_1b_T commonObject, Int16 keyNumber = 0)
        {
            // False covers every non-success status, not only a missing record. LastStatus holds
            // the actual code.
            return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Success) ? true : false;
        }

        /// <summary>
        /// Attempts to get an exact match on N5_1b_TDALC and populate commonObject.
        /// </summary>
        /// <param name="commonObject">N5_1b_TDALC object to populate with data.</param>
        /// <param name="keyNumber">Key to use when reading from the DAT file.</param>
        /// <returns>BtrStatus indicating the status of the call.</returns>
        public BtrStatus GetEqual(ref N5_1b_T commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.Equal, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Attempts to get the first record in the DAT file.
        /// </summary>
        /// <param name="commonObject">N5_1b_TDALC object to populate with data.</param>
        /// <param name="keyNumber">Key to use when reading from the DAT file.</param>
        /// <returns>BtrStatus indicating the status of the call.</returns>
        public BtrStatus GetFirst(ref N5_1b_T commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Attempts to get a value greater than the commonObject
        /// </summary>
        /// <param name="commonObject">N5_1b_TDALC object to populate with data.</param>
        /// <param name="keyNumber">Key to use when reading from the DAT file.</param>
        /// <returns>BtrStatus indicating the status of the call.</returns>
        public BtrStatus GetGreater(ref N5_1b_T commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Attempts to get a value greater than or equal to the commonObject
        /// </summary>
        /// <param name="commonObject">N5_1b_TDALC object to populate with data.</param>
        /// <param name="keyNumber">Key to use when reading from the DAT file.</param>
        /// <returns>BtrStatus indicating the status of the call.</returns>
       public BtrStatus GetGreaterOrEqual(ref N5_1b_T commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Attempts to get the last record in the DAT file.
        /// </summary>
        /// <param name="commonObject">N5_1b_TDALC object to populate with data.</param>
        /// <param name="keyNumber">Key to use when reading from the DAT file.</param>
        /// <returns>BtrStatus indicating the status of the call.</returns>
        public BtrStatus GetLast(ref N5_1b_T commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Attempts to get a value less than the commonObject
        /// </summary>
        /// <param name="commonObject">N5_1b_TDALC object to populate with data.</param>
        /// <param name="keyNumber">Key to use when reading from the DAT file.</param>
        /// <returns>BtrStatus indicating the status of the call.</returns>
        public BtrStatus GetLess(ref N5_1b_T commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Attempts to get a value less than or equal the commonObject
        /// </summary>
        /// <param name="commonObject">N5_1b_TDALC object to populate with data.</param>
        /// <param name="keyNumber">Key to use when reading from the DAT file.</param>
        /// <returns>BtrStatus indicating the status of the call.</returns>
        public BtrStatus GetLessOrEqual(ref N5_1b_T commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessThanOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets List<> of N5_1b_TDALC based on the supplied common object and key.
        /// </summary>
        /// <param name="commonObject">Values to filter dataset by</param>
        /// <param name="keyNumber">Key to use when retrieving records</param>
        /// <returns>List<> of N5_1b_TDALC sorted by specified key.</returns>
        public List<N5_1b_T> GetList(N5_1b_T commonObject, Int16 keyNumber)
        {
            // Only -1 is rejected up front here. A key above 1 throws inside the loop only once a
            // record has been read, so an empty walk returns an empty list.
            if (keyNumber < -1) throw new ArgumentOutOfRangeException("keyNumber");

            List<N5_1b_T> returnList = new List<N5_1b_T>();

            Boolean checkFurther = true;

            // Key -1 reads every record along key 0 from the first one, with no filtering. In this
            // case commonObject is not used and may be null.
            if (keyNumber == -1)
            {
                /* Sorting unkeyed based on insertion order. */
                this._btrStatus = this._datFile.GetFirst(0);
            }
            else
            {
                /* Need to "prime" the cursor. */
                if (commonObject == null) throw new ArgumentNullException("commonObject");
                // The filter values prime the key buffer, so GetGreaterOrEqual lands on the first
                // record at or after the filter in key order. The loop then walks forward from
                // there.
                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
            }

            // Records arrive in key order, so the first record that fails the filter ends the
            // walk. Only a contiguous run of matches starting at the priming position is returned.
            while (this._btrStatus == BtrStatus.Success && checkFurther)
            {
                using (var currObject = new N5_1b_T())
                {
                    // currObject holds the current record only for the filter checks. The entries
                    // added to the list come from GetRecordData.
                    currObject.tRecBuffer = this._datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        /* Mimicked the buil unkeyed (-1), It's CurrentPositionKey, in the KeyDefinition (0), KeyDefinition (1), that 
                         * were associated with DAT file -- ... 
                         */
                        case -1:
                            // For key -1, every record read is added without any filter check.
                            returnList.Add(this.GetRecordData());
                            break;
                        case 0:
                            // The state is always compared, even when it is blank in the filter. A
                            // blank filter state therefore matches only records whose state is
                            // blank.
                            if (currObject.DeptState.Trim().ToUpper() != commonObject.DeptState.Trim().ToUpper())
                            {
                                checkFurther = false;
                                break;
                            }

                            // The remaining key parts act as wildcards when blank in the filter.
                            // Comparisons ignore surrounding spaces and letter case, so "ab "
                            // matches "AB".
                            if (currObject.DeptFDID.Trim().ToUpper() != commonObject.DeptFDID.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.DeptFDID.Trim()))
                            {
                                checkFurther = false;
                                break;

                            }

                            if (currObject.IncidentNum.Trim().ToUpper() != commonObject.IncidentNum.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.IncidentNum.Trim()))
                            {
                                checkFurther = false;
                                break;

                            }

                            if (currObject.Exposure.Trim().ToUpper() != commonObject.Exposure.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.Exposure.Trim()))
                            {
                                checkFurther = false;
                                break;

                            }

                            if (currObject.SeqDate.Trim().ToUpper() != commonObject.SeqDate.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.SeqDate.Trim()))
                            {
                                checkFurther = false;
                                break;

                            }

                            if (currObject.SeqTime.Trim().ToUpper() != commonObject.SeqTime.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.SeqTime.Trim()))
                            {
                                checkFurther = false;
                                break;

                            }

                            returnList.Add(this.GetRecordData());
                            break;
                        case 1:
                            // On key 1 the modified date must always match, while a blank modified
                            // time in the filter matches any time.
                            if (currObject.ModifiedDate.Trim().ToUpper() != commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                checkFurther = false;
                                break;
                            }

                            if (currObject.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                            {
                                checkFurther = false;
                                break;

                            }

                            returnList.Add(this.GetRecordData());
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // The walk advances along the same key it was primed on. Key -1 uses key 0,
                // matching the GetFirst(0) call above.
                if (keyNumber == -1)
                {
                    this._btrStatus = this._datFile.GetNext(0);
                }
                else
                {
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                }
            }

            return returnList;
        }

        /// <summary>
        /// Attempts to get the next value in the Key path
        /// </summary>
        /// <param name="commonObject">N5_1b_TDALC object to populate with data.</param>
        /// <param name="keyNumber">Key to use when reading from the DAT file.</param>
        /// <returns>BtrStatus indicating the status of the call.</returns>
        public BtrStatus GetNext(ref N5_1b_T commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Attempts to get the previous value in the Key path
        /// </summary>
        /// <param name="commonObject">N5_1b_TDALC object to populate with data.</param>
        /// <param name="keyNumber">Key to use when reading from the DAT file.</param>
        /// <returns>BtrStatus indicating the status of the call.</returns>
        public BtrStatus GetPrevious(ref N5_1b_T commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets BtrStatus and BookMaked Object
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus GoToBookMark(ref N5_1b_T commonObject)
        {
            // Without a bookmark, commonObject is left untouched and InvalidPositioning is
            // returned, so the caller can tell this case apart from a failed read.
            if (this._datFile.BookmarkIsSet)
            {
                this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);
                if (this._btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed direct read clears the caller's object, the same as the other read
                    // methods.
                    commonObject.tClearRec();
                }

                return this._btrStatus;
            }

            this._btrStatus = BtrStatus.InvalidPositioning;
            return this._btrStatus;
        }

        /// <summary>
        /// Attempts to step to the first physical record.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus StepFirst(ref N5_1b_T commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Attempts to step to the last physical record.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus StepLast(ref N5_1b_T commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Attempts to step to the next physical record after the current position.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus StepNext(ref N5_1b_T commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Attempts to step to the previous physical record prior to the current position.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus StepPrevious(ref N5_1b_T commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Returns new instance of N5_1b_TDALC.
        /// </summary>
        /// <returns></returns>
        private N5_1b_T GetRecordData()
        {
            // This builds a new object from the record buffer as it stands after the current read.
            N5_1b_T recordData = new N5_1b_T();
            recordData.tRecBuffer = this._datFile.Record.ValueRaw;
            return recordData;
        }

        /// <summary>
        /// "DRY" private method to populate commonObject and set LastStatus;
        /// </summary>
        /// <param name="operation"></param>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref N5_1b_T commonObject, Int16 keyNumber = 0)
        {
            // The caller's buffer is loaded first because the keyed reads take their search values
            // from the record buffer. For example, GetEqual on key 0 matches on the key fields set
            // in commonObject.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case BtrOpCode.Equal:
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
                case BtrOpCode.GetLessThanOrEqual:
                    this._btrStatus = this._datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetNext:
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.GetPrevious:
                    this._btrStatus = this._datFile.GetPrevious(keyNumber);
                    break;

                // Step operations move in physical order and ignore keyNumber.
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

            // On any failure the caller's object is cleared, so it never keeps values from an
            // earlier record. On success it receives the record just read.
            if (this._btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return this._btrStatus;
        }

        #endregion

        #region Write Operations

        /// <summary>
        /// Deletes the specified N5_1b_TDALC record.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public Boolean Delete(N5_1b_T commonObject, Int16 keyNumber = 0)
        {
            // Exists reads the record and makes it the current one, which DeleteLast acts on. As a
            // side effect, the caller's object is refilled from the file, or cleared when no match
            // is found.
            if (this.Exists(ref commonObject, keyNumber))
            {
                this._btrStatus = this.DeleteLast();
                if (this._btrStatus == BtrStatus.Success) return true;
                return false;
            }
            return false;
        }

        /// <summary>
        /// Accessor method to attempt to insert a N5_1b_TDALC record.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus Insert(ref N5_1b_T commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            this._btrStatus = this._datFile.InsertRecord();

            // The caller's object changes only on success. On failure it keeps the values that
            // were meant to be written.
            if (this._btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }

            return this._btrStatus;
        }

        /// <summary>
        /// Inserts or Updates a N5_1b_TDALC record.  If the record exists it is updated, if the record doesn't
        /// exist, it is created.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public Boolean InsertOrUpdate(N5_1b_T commonObject, Int16 keyNumber = 0)
        {
            // The clone is taken before Exists because Exists overwrites commonObject with the
            // stored record, or clears it when none is found. Without the clone, the caller's new
            // values would be lost before they are written. Exists also positions the cursor,
            // which the Update call below needs.
            N5_1b_T clone = new N5_1b_T();
            clone.tRecBuffer = commonObject.tRecBuffer;
            if (this.Exists(ref commonObject, keyNumber))
            {
                return this.Update(ref clone) == BtrStatus.Success;
            }
            else
            {
                return this.Insert(ref clone) == BtrStatus.Success;
            }
        }

        /// <summary>
        /// Attempts to save a N5_1b_TDALC record and lock it using a Multi lock
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus SaveAndLockMulti(N5_1b_T commonObject, Int16 keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.UpdateMultiLock);
        }

        /// <summary>
        /// Attempts to save a N5_1b_TDALC record and lock it using a Single lock
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public BtrStatus SaveAndLockSingle(N5_1b_T commonObject, Int16 keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.UpdateSingleLock);
        }

        /// <summary>
        /// Accessor method to update a N5_1b_TDALC record.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <returns></returns>
        public BtrStatus Update(ref N5_1b_T commonObject)
        {
            // The update replaces the record last read on this file. The record must be read
            // first, for example with GetEqual, for this to target the intended row.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            //Last read parameter to ensure we update the record we previously retrieved.
            this._btrStatus = this._datFile.UpdateRecord(-1);

            // The caller's object changes only on success. On failure it keeps the values that
            // were meant to be written.
            if (this._btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }

            return this._btrStatus;
        }

        /// <summary>
        /// Private Save Method
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <param name="lockType"></param>
        /// <returns></returns>
        private BtrStatus Save(N5_1b_T commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None, UpdateSingleLock and UpdateMultiLock are accepted, because these are the
            // only cases the lock step below handles.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.UpdateSingleLock && lockType != BtrOpCode.UpdateMultiLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The choice between update and insert rests on the status left by the previous call
            // on this instance, not on a fresh read. A caller must read the record first (for
            // example with GetEqual) so that a Success status leads to an in-place update of that
            // record, while a failed or not-found read leads to an insert.
            if (this._btrStatus == BtrStatus.Success)
            {
                this._btrStatus = this._datFile.UpdateRecord(-1);
            }
            else
            {
                this._btrStatus = this._datFile.InsertRecord();

                if (this._btrStatus == BtrStatus.Success)
                {
                    // A lock is taken only after a successful insert. The update path returns
                    // without locking, and lockType None inserts without locking.
                    switch (lockType)
                    {
                        case BtrOpCode.UpdateSingleLock:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.UpdateMultiLock:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return this._btrStatus;
        }

        #endregion

        #region Lock / UnLock

        /// <summary>
        /// Public accessor to lock a multi-locked record.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public Boolean LockMultiRecord(ref N5_1b_T commonObject, Int16 keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so the caller sees what the lock call
            // left in the record buffer.
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            // A record held by another user raises RecordLockedException instead of returning
            // false. Other failures return false.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return this._btrStatus == BtrStatus.Success;
        }

        /// <summary>
        /// Public accessor to lock a single-locked record.
        /// </summary>
        /// <param name="commonObject"></param>
        /// <param name="keyNumber"></param>
        /// <returns></returns>
        public Boolean LockSingleRecord(ref N5_1b_T commonObject, Int16 keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockSingleRecord(keyNumber);
            // The buffer is copied back whatever the status, so the caller sees what the lock call
            // left in the record buffer.
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            // A record held by another user raises RecordLockedException instead of returning
            // false. Other failures return false.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return this._btrStatus == BtrStatus.Success;
        }

        #endregion

    }
}
