using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access for DIAGDATA records in one indexed record file. Every operation stores the
    /// engine's status in _btrStatus, and Save reads that status later to decide between update and
    /// insert, so the order of calls on one instance matters.
    /// </summary>
    public class DIAGDATADALC : _BaseDALC
    {
        #region Methods

        #region Public Methods

        /// <summary>
        /// Default constructor.  The data file will not be open for access.  You may use this constructor when 
        /// you don't know what file you need to access immediately.  You can defer the opening of the database 
        /// or file until you explicitly call <see cref="OpenFile"/>.
        /// </summary>
        public DIAGDATADALC()
        {
        }

        /// <summary>
        /// Overloaded constructor.
        /// </summary>
        /// <param name="datFileName">Name of the data file to open for access.</param>
        /// <param name="userId">User ID to stamp the record fields with.</param>
        /// <param name="enableTimestamp">If true (default), Timestamps will be updated when
        /// records are inserted or updated.</param>
        /// <param name="accessMode">File access mode.  See <see cref="BtrFileMode"/></param>
        /// <param name="cacheTimeout">Cache entry time-to-live.  See 
        /// <see cref="_BaseDALC._CacheTimeout"/>.</param>
        /// <param name="systemId">System ID to stamp the record fields with.</param>
        /// <exception cref="FileNotFoundException">Raised when the data file is not found.</exception>
        /// <exception cref="IOException">Raised when the data file can't be opened for reading/writing.</exception>
        public DIAGDATADALC(string datFileName, string userId = " ", bool enableTimestamp = true,
                            BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // FileNotFound becomes FileNotFoundException. Every other status except NoError
            // becomes IOException carrying the status name.
            switch (_btrStatus)
            {
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);

                case BtrStatus.NoError:
                    // All is well, do nothing.
                    break;

                default:
                    // StyleCop wants us to break up the 'traditional' message string concatenation with string.Format.
                    // so we can read the code more clearly.  However, using .ToString() makes no sense when using 
                    // the string.Format to break up string concatenation, so we're going to do it the old way here.
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '"
                                          + _btrStatus.ToString() + "'");
            }
        }

        /// <summary>
        /// The status is kept in _btrStatus and returned. Only the parameterised constructor turns
        /// a failed open into an exception, so callers using the default constructor must check it
        /// themselves.
        /// </summary>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal,
                                  int cacheTimeout = -1, bool enableTimestamp = true,
                                  string userId = " ", string systemId = " ")
        {
            this._btrStatus = this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp,
                                            userId, systemId, 47, 55, 59, -1, 28, 36, 40, -1);
            return this._btrStatus;
        }

        /// <summary>
        /// Checks to see if the specified object exists in the database.
        /// </summary>
        /// <param name="commonObject">Common Object to check</param>
        /// <param name="keyNumber">Key Number to use.</param>
        /// <returns>True if exist, False otherwise.</returns>
        public bool Exists(ref DIAGDATA commonObject, short keyNumber = 0)
        {
            // This is a full read. It overwrites commonObject with the stored record when found
            // and clears it when not.
            return this.Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get specified record.
        /// </summary>
        /// <param name="commonObject">Common object that is used as filter.</param>
        /// <param name="keyNumber">The key number to use.</param>
        /// <returns>True if successful, False otherwise.</returns>
        public bool Get(ref DIAGDATA commonObject, short keyNumber = 0)
        {
            // Any status other than NoError gives false, so engine errors look the same as a
            // missing record.
            return this.GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError;
        }

        /// <summary>
        /// Gets the record equal to specified record.
        /// </summary>
        /// <param name="commonObject">DataRecord that is used as a filter.</param>
        /// <param name="keyNumber">The key Number to use.</param>
        /// <returns>Btrieve error code.</returns>
        public BtrStatus GetEqual(ref DIAGDATA commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get first record.
        /// </summary>
        /// <param name="commonObject">DataRecord that is used as a filter.</param>
        /// <param name="keyNumber">The key Number to use.</param>
        /// <returns>Btrieve error code.</returns>
        public BtrStatus GetFirst(ref DIAGDATA commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get greater than specified record.
        /// </summary>
        /// <param name="commonObject">Common object that is used as filter.</param>
        /// <param name="keyNumber">The key number to use.</param>
        /// <returns>Btrieve error code.</returns>
        public BtrStatus GetGreater(ref DIAGDATA commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get greater than or equal to specified record.
        /// </summary>
        /// <param name="commonObject">Common object that is used as filter.</param>
        /// <param name="keyNumber">The key number to use.</param>
        /// <returns>Btrieve error code.</returns>
        public BtrStatus GetGreaterOrEqual(ref DIAGDATA commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get last record.
        /// </summary>
        /// <param name="commonObject">Common object that is used as filter.</param>
        /// <param name="keyNumber">The key number to use.</param>
        /// <returns>Btrieve error code.</returns>
        public BtrStatus GetLast(ref DIAGDATA commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get less than specified record.
        /// </summary>
        /// <param name="commonObject">Common object that is used as filter.</param>
        /// <param name="keyNumber">The key number to use.</param>
        /// <returns>Btrieve error code.</returns>
        public BtrStatus GetLess(ref DIAGDATA commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get less than or equal to specified record.
        /// </summary>
        /// <param name="commonObject">Common object that is used as filter.</param>
        /// <param name="keyNumber">The key number to use.</param>
        /// <returns>Btrieve error code.</returns>
        public BtrStatus GetLessOrEqual(ref DIAGDATA commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets all <see cref="DIAGDATA"/> data records whose keyNumber values match the <paramref name="commonObject"/>,
        /// whether partially or fully.
        /// </summary>
        /// <param name="commonObject">User provided <see cref="DIAGDATA"/>, from which key field values will be 
        /// queried for.  If <see langword="null" />, no query against a key field will be performed.</param>
        /// <param name="keyNumber">The specific key (index) that will be queried for current user selection
        /// critieria, or <c>-1</c> if all records are required.</param>
        /// <exception cref="System.ArgumentNullException">
        /// Raised if <paramref name="commonObject"/> was null when <paramref name="keyNumber"/> does not equal <c>-1</c>.
        /// </exception>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// Raised if <paramref name="keyNumber"/> is less than <c>-1</c>.
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// Raised if <paramref name="keyNumber"/> is a value other than <c>0</c> or <c>-1</c>
        /// and a record was found.
        /// </exception>
        /// <returns>A <see cref="List{T}"/> containing <see cref="DIAGDATA"/> 
        /// data access objects that match (partially or fully) the user specified <paramref name="commonObject"/>
        /// in the field based on the key identified by the <paramref name="keyNumber"/>, or all records if 
        /// <paramref name="keyNumber"/> was <c>-1</c>.</returns>
        public List<DIAGDATA> GetList(DIAGDATA commonObject, short keyNumber)
        {
            // -1 means all records. Lower values are rejected before any read.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            var returnList = new List<DIAGDATA>();
            var proceed = true;

            // With -1, the scan walks key 0 from the first record, so commonObject is ignored and
            // may be null.
            if (keyNumber == -1)
            {
                this._btrStatus = base._datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                {
                    throw new ArgumentNullException("commonObject");
                }
                // The filter's key fields become the search key, so the scan starts at the first
                // record whose key is at or above them.
                base._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                this._btrStatus = base._datFile.GetGreaterOrEqual(keyNumber);
            }

            // Any status other than NoError ends the loop, including end of file, and returns what
            // was collected so far.
            while (this._btrStatus == BtrStatus.NoError && proceed)
            {
                using (var tempRecord = new DIAGDATA())
                {
                    // tempRecord is only used for comparison. The list gets a separate object
                    // built from the same current record.
                    tempRecord.tRecBuffer = base._datFile.Record.ValueRaw;

                    // When not requesting all records, perform the query based on user input.
                    if (keyNumber != -1)
                    {
                        switch (keyNumber)
                        {
                            case 0:
                                // The scan starts at the first key at or above the filter and
                                // stops at the first record whose trimmed, upper-cased case number
                                // differs. Only consecutive records in key 0 order are returned.
                                if (tempRecord.CaseNumber.Trim().ToUpper() == commonObject.CaseNumber.Trim().ToUpper())
                                {
                                    // An empty or blank filter field matches anything. A mismatch
                                    // on a filled field sets proceed to false and leaves the
                                    // switch without adding the record, so the scan ends there.
                                    if(!string.IsNullOrEmpty(commonObject.CaseType.Trim()) && tempRecord.CaseType.Trim().ToUpper() != commonObject.CaseType.Trim().ToUpper())
                                    {
                                        proceed = false;
                                        break;
                                    }

                                    if (!string.IsNullOrEmpty(commonObject.Version.Trim()) && tempRecord.Version.Trim().ToUpper() != commonObject.Version.Trim().ToUpper())
                                    {
                                        proceed = false;
                                        break;
                                    }

                                    if (!string.IsNullOrEmpty(commonObject.Seq.Trim()) && tempRecord.Seq.Trim().ToUpper() != commonObject.Seq.Trim().ToUpper())
                                    {
                                        proceed = false;
                                        break;
                                    }

                                    returnList.Add(this.GetRecordData());
                                }
                                else
                                {
                                    proceed = false;
                                }
                                break;

                            // Any key other than 0 throws, but only once a record was found. If
                            // the first read fails, an empty list is returned instead.
                            default:
                                throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                        }
                    }
                    else // Return all records
                    {
                        returnList.Add(this.GetRecordData());
                    }
                }

                // Set up for the next Query
                if (keyNumber == -1)
                {
                    this._btrStatus = base._datFile.GetNext(0);
                }
                else
                {
                    this._btrStatus = base._datFile.GetNext(keyNumber);
                }
            }

            return returnList;
        }

        /// <summary>
        /// Get next record.
        /// </summary>
        /// <param name="commonObject">Common object that is used as filter.</param>
        /// <param name="keyNumber">The key number to use.</param>
        /// <returns>Btrieve error code.</returns>
        public BtrStatus GetNext(ref DIAGDATA commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get previous record.
        /// </summary>
        /// <param name="commonObject">Common object that is used as filter.</param>
        /// <param name="keyNumber">The key number to use.</param>
        /// <returns>Btrieve error code.</returns>
        public BtrStatus GetPrevious(ref DIAGDATA commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the record based on bookmark
        /// </summary>
        /// <param name="commonObject">Common object which will be updated with the bookmark record.</param>
        /// <returns>BtrStatus return code</returns>
        public BtrStatus GoToBookMark(ref DIAGDATA commonObject)
        {
            // Without a bookmark, this reports InvalidRecordAddress and leaves commonObject
            // untouched. A failed direct read clears it.
            if (base._datFile.BookmarkIsSet)
            {
                // The direct read uses the key saved with the bookmark, so later Next and Previous
                // calls follow that key.
                this._btrStatus = base._datFile.GetDirect(base._datFile.Bookmark, base._datFile.BookmarkKey);
                if (this._btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = base._datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }
            }
            else
            {
                this._btrStatus = BtrStatus.InvalidRecordAddress;
            }

            return this._btrStatus;
        }

        /// <summary>
        /// Get first step record.
        /// </summary>
        /// <param name="commonObject">Common Object to use as filter.</param>
        /// <returns>Btrieve error code</returns>
        public BtrStatus StepFirst(ref DIAGDATA commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Get last step record.
        /// </summary>
        /// <param name="commonObject">Common Object to use as filter.</param>
        /// <returns>Btrieve error code</returns>
        public BtrStatus StepLast(ref DIAGDATA commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Get next step record.
        /// </summary>
        /// <param name="commonObject">Common Object to use as filter.</param>
        /// <returns>Btrieve error code</returns>
        public BtrStatus StepNext(ref DIAGDATA commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Get previous step record.
        /// </summary>
        /// <param name="commonObject">Common Object to use as filter.</param>
        /// <returns>Btrieve error code</returns>
        public BtrStatus StepPrevious(ref DIAGDATA commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        #endregion

        #region Public Data Modification Methods

        /// <summary>
        /// Deletes the current record based by calling <see cref="DeleteLast"/>. 
        /// </summary>
        public bool Delete(DIAGDATA commonObject, short keyNumber = 0)
        {
            // Exists reads the record by key first, which also refills or clears commonObject's
            // buffer. DeleteLast is called only when that read succeeded, and only NoError from it
            // counts as a delete.
            if (this.Exists(ref commonObject, keyNumber))
            {
                this._btrStatus = this.DeleteLast();
                if (this._btrStatus == BtrStatus.NoError)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Insert a new record.
        /// </summary>
        /// <param name="commonObject">Common Object to insert.</param>
        /// <returns>Btrieve error code, zero if no error.</returns>
        public BtrStatus Insert(ref DIAGDATA commonObject)
        {
            // On success the engine record is copied back, so key values generated on insert reach
            // the caller. On failure commonObject keeps its own values.
            base._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = base._datFile.InsertRecord();

            if (this._btrStatus == BtrStatus.NoError)
            {
                // RecordRaw will contain auto generated keys from the driver, do not remove.
                commonObject.tRecBuffer = base._datFile.Record.ValueRaw;
            }

            return this._btrStatus;
        }

        /// <summary>
        /// Inserts OR Updates a Common Object.
        /// </summary>
        /// <param name="commonObject">Common Object to Insert or Update.</param>
        /// <param name="keyNumber">Key Number to use.</param>
        /// <returns>True if successful, False otherwise.</returns>
        public bool InsertOrUpdate(DIAGDATA commonObject, short keyNumber = 0)
        {
            // Copy the caller's buffer before Exists, because Exists overwrites commonObject with
            // the stored record when found and clears it when not. The write then uses the
            // caller's values, while the caller's object ends up holding the stored record or a
            // cleared one.
            var tempCommonObject = new DIAGDATA();
            tempCommonObject.tRecBuffer = commonObject.tRecBuffer;


            // The GetEqual inside Exists also positions the file on the matching record. Update
            // relies on that position, so the existence check must stay ahead of the write.
            if (this.Exists(ref commonObject, keyNumber))
            {
                // '.Update' may change the record data so update a copy of the record instead of the referenced object.
                return this.Update(ref tempCommonObject) == BtrStatus.NoError;
            }
            else
            {
                // '.Insert' may change the record data so insert a copy of the record instead.
                return this.Insert(ref tempCommonObject) == BtrStatus.NoError;
            }
        }

        /// <summary>
        /// Lock and save a Common Object.
        /// </summary>
        /// <param name="commonObject">Common Object to save and lock.</param>
        /// <returns>Btrieve error code, zero if no error.</returns>
        public BtrStatus SaveAndLockMulti(DIAGDATA commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.LockRecordMulti);
        }

        /// <summary>
        /// Lock and save a Common Object.
        /// </summary>
        /// <param name="commonObject">Common Object to save and lock.</param>
        /// <returns>Btrieve error code, zero if no error.</returns>
        public BtrStatus SaveAndLockSingle(DIAGDATA commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.LockRecordSingle);
        }

        /// <summary>
        /// Update a record
        /// </summary>
        /// <param name="commonObject">Common Object to Update.</param>
        /// <returns>Btrieve error code, zero if no error.</returns>
        public BtrStatus Update(ref DIAGDATA commonObject)
        {
            base._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Btrieve updates the record at the current position, so a successful read of that
            // record must come before this call.
            this._btrStatus = base._datFile.UpdateRecord(-1);

            // On failure commonObject keeps the values it was given.
            if (this._btrStatus == BtrStatus.NoError)
            {
                // RecordRaw may contain auto generated keys from the driver, do not remove.
                commonObject.tRecBuffer = base._datFile.Record.ValueRaw;
            }

            return this._btrStatus;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Gets the entire record in <see cref="DIAGDATA"/> form.
        /// </summary>
        /// <returns>A new <see cref="DIAGDATA"/> object containing the row data of the 
        /// current row indicated by the data provider.</returns>
        private DIAGDATA GetRecordData()
        {
            var retObject = new DIAGDATA();
            retObject.tRecBuffer = base._datFile.Record.ValueRaw;
            return retObject;
        }

        /// <summary>
        /// Execute the specified Btrieve Operation.
        /// </summary>
        /// <param name="operation">Operation to perform.</param>
        /// <param name="commonObject">Common Object which is used as filter.</param>
        /// <param name="keyNumber">The key number to use.</param>
        /// <returns>Btrieve error code.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref DIAGDATA commonObject, short keyNumber = 0)
        {
            // The caller's buffer goes into the engine record first, because the Get operations
            // take their search key from it. The Step operations ignore keyNumber and move by
            // physical position.
            base._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    this._btrStatus = base._datFile.GetEqual(keyNumber);
                    break;

                case BtrOpCode.GetFirst:
                    this._btrStatus = base._datFile.GetFirst(keyNumber);
                    break;

                case BtrOpCode.GetGreater:
                    this._btrStatus = base._datFile.GetGreater(keyNumber);
                    break;

                case BtrOpCode.GetGreaterOrEqual:
                    this._btrStatus = base._datFile.GetGreaterOrEqual(keyNumber);
                    break;

                case BtrOpCode.GetLast:
                    this._btrStatus = base._datFile.GetLast(keyNumber);
                    break;

                case BtrOpCode.GetLess:
                    this._btrStatus = base._datFile.GetLess(keyNumber);
                    break;

                case BtrOpCode.GetLessOrEqual:
                    this._btrStatus = base._datFile.GetLessOrEqual(keyNumber);
                    break;

                case BtrOpCode.GetNext:
                    this._btrStatus = base._datFile.GetNext(keyNumber);
                    break;

                case BtrOpCode.GetPrevious:
                    this._btrStatus = base._datFile.GetPrevious(keyNumber);
                    break;

                case BtrOpCode.StepFirst:
                    this._btrStatus = base._datFile.StepFirst();
                    break;

                case BtrOpCode.StepLast:
                    this._btrStatus = base._datFile.StepLast();
                    break;

                case BtrOpCode.StepNext:
                    this._btrStatus = base._datFile.StepNext();
                    break;

                case BtrOpCode.StepPrevious:
                    this._btrStatus = base._datFile.StepPrevious();
                    break;
            }

            // On any failure, including end of file, the caller's object is cleared. After a
            // failed read it cannot be reused as a filter without refilling it.
            if (this._btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = base._datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return this._btrStatus;
        }

        /// <summary>
        /// Save a Common Object.
        /// </summary>
        /// <remarks>
        /// If the last operation succeeded, the current record is updated; otherwise a new record is
        /// inserted.  If locked is specified, the newly inserted record is locked until Unlock or Abort is called.
        /// </remarks>
        /// <param name="commonObject">Common Object to save.</param>
        /// <param name="lockType">Lock type to use, -1 for none.</param>
        /// <returns>Btrieve error code, zero if no error.</returns>
        private BtrStatus Save(DIAGDATA commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Undefined)
        {
            // Only no lock or one of the two lock codes is accepted. Any other operation code
            // throws before the file is touched.
            if (lockType != BtrOpCode.Undefined && lockType != BtrOpCode.LockRecordSingle && lockType != BtrOpCode.LockRecordMulti)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            base._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The branch depends on the status left by the previous call on this instance. After a
            // successful read, it updates the record the file is positioned on. After any failure,
            // including not found or end of file, it inserts a new record. A stray successful read
            // just before Save turns an intended insert into an update of that record.
            if (this._btrStatus == BtrStatus.NoError)
            {
                this._btrStatus = base._datFile.UpdateRecord(-1);
            }
            else
            {
                this._btrStatus = base._datFile.InsertRecord();
                // Locking happens only after a successful insert, and the update path never locks.
                // The lock methods overwrite _btrStatus, so Save returns the lock's status, and
                // they can throw RecordLockedException.
                if (this._btrStatus == BtrStatus.NoError)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.LockRecordSingle:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.LockRecordMulti:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            
            return this._btrStatus;
        }

        /// <summary>
        /// Lock the common object in Multi mode.
        /// </summary>
        /// <param name="commonObject">Common Object to be locked.</param>
        /// <param name="keyNumber">Key Number of the newly inserted record.</param>
        /// <returns>True if successful, otherwise false.</returns>
        public bool LockMultiRecord(ref DIAGDATA commonObject, short keyNumber)
        {
            // Unlike the read methods, the buffer is copied back whatever the status.
            // RecordWasLocked is checked afterwards and turns into an exception instead of a false
            // result.
            base._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = base._datFile.LockMultiRecord(keyNumber);
            
            commonObject.tRecBuffer = base._datFile.Record.ValueRaw;

            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", 
                                                "", "", 0);
            }

            return this._btrStatus == BtrStatus.NoError;
        }

        /// <summary>
        /// Lock the common object in Single mode.
        /// </summary>
        /// <param name="commonObject">Common Object to be locked.</param>
        /// <param name="keyNumber">Key Number of the newly inserted record.</param>
        /// <returns>True if successful, otherwise false.</returns>
        public bool LockSingleRecord(ref DIAGDATA commonObject, short keyNumber)
        {
            // The buffer is copied back whatever the status, as in LockMultiRecord. A locked
            // record throws instead of returning false.
            base._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = base._datFile.LockSingleRecord(keyNumber);
            
            commonObject.tRecBuffer = base._datFile.Record.ValueRaw;

            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", 
                                                "", "", 0);
            }

            return this._btrStatus == BtrStatus.NoError;
        }
        #endregion

        #endregion
    }
}
