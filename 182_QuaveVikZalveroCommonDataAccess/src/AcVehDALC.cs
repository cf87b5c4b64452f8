using System;
using System.Collections.Generic;
using System.Linq;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access layer controller (DALC) for the Btrieve AcVeh DAT file.
    /// </summary>
    public class AcVehDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// Instantiates a new instance of the <see cref="AcVehDALC"/> class.
        /// </summary>
        public AcVehDALC() { }

        /// <summary>
        /// Instantiates a new instance of the <see cref="AcVehDALC"/> class.
        /// </summary>
        /// <param name="datFileName">File name of the DAT file to open.</param>
        /// <param name="userId">(Optional) User ID to assign to newly created files.</param>
        /// <param name="enableTimestamp">(Optional) Set to <c>true</c> to use record timestamps.</param>
        /// <param name="accessMode">(Optional) Default file access mode.</param>
        /// <param name="cacheTimeout">(Optional) Do not use.</param>
        /// <param name="systemId">(Optional) Do not use.</param>
        /// <exception cref="FileNotFoundException">DAT file does not exist.</exception>
        /// <exception cref="IOException">Could not open file.  See exception message for more details.</exception>
        /// <remarks>Use this constructor instead of the default if you will be performing multiple operations.</remarks>
        public AcVehDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // Opening goes through this class's OpenFile so the file-specific arguments are
            // applied; its result lands in _btrStatus, which the switch below checks.
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // see if there was a big problem
            switch (this._btrStatus)
            {
                case BtrStatus.Success:
                    break;

                // A missing file gets its own exception type so callers can tell it apart from
                // other open failures. Those all become an IOException carrying the status name.
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                    
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Opens the specified DAT file.
        /// </summary>
        /// <param name="datFileName">File name of the DAT file to open.</param>
        /// <param name="accessMode">(Optional) Default file access mode.</param>
        /// <param name="cacheTimeout">(Optional) Do not use.</param>
        /// <param name="enableTimestamp">(Optional) Set to <c>true</c> to use record timestamps.</param>
        /// <param name="userId">(Optional) User ID to assign to newly created files.</param>
        /// <param name="systemId">(Optional) Do not use.</param>
        /// <returns>Enumerated Btrieve return code.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            this._btrStatus = base.OpenFile(datFileName,
                                            accessMode,
                                            cacheTimeout,
                                            enableTimestamp,
                                            userId,
                                            systemId,
                                            242,
                                            250,
                                            254,
                                            -1,
                                            261,
                                            269,
                                            273,
                                            -1);
            return this._btrStatus;
        }

        /// <summary>
        /// Gets the first matching record in the selected result set.
        /// </summary>
        /// <param name="commonObject">Object to store result in.</param>
        /// <param name="keyNumber">(Optional) Zero-based index of the key to operate on.</param>
        /// <returns><c>true</c> if successful; <c>false</c> if failure.</returns>
        public Boolean Exists(ref AcVeh commonObject, Int16 keyNumber = 0)
        {
            // This is the same GetEqual as Get. It also moves the file position to the found
            // record and overwrites commonObject with it, or clears commonObject when nothing
            // matches.
            return this.Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first matching record in the selected result set.
        /// </summary>
        /// <param name="commonObject">Object to store result in.</param>
        /// <param name="keyNumber">(Optional) Zero-based index of the key to operate on.</param>
        /// <returns><c>true</c> if successful; <c>false</c> if failure.</returns>
        public Boolean Get(ref AcVeh commonObject, Int16 keyNumber = 0)
        {
            // Only Success counts as true; the detailed code stays in _btrStatus for callers that
            // need it.
            return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        /// <summary>
        /// Gets the equal.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>Enumerated Btrieve return code.</returns>
        public BtrStatus GetEqual(ref AcVeh commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }
        /// <summary>
        /// Gets the first matching record in the selected result set.
        /// </summary>
        /// <param name="commonObject">Object to store result in.</param>
        /// <param name="keyNumber">(Optional) Zero-based index of the key to operate on.</param>
        /// <returns>Enumerated Btrieve return code.</returns>
        public BtrStatus GetFirst(ref AcVeh commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the greater.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>Enumerated Btrieve return code.</returns>
        public BtrStatus GetGreater(ref AcVeh commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the greater or equal.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>Enumerated Btrieve return code.</returns>
        public BtrStatus GetGreaterOrEqual(ref AcVeh commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last matching record in the selected result set.
        /// </summary>
        /// <param name="commonObject">Object to store result in.</param>
        /// <param name="keyNumber">(Optional) Zero-based index of the key to operate on.</param>
        /// <returns>Enumerated Btrieve return code.</returns>
        public BtrStatus GetLast(ref AcVeh commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the less.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>Enumerated Btrieve return code.</returns>
        public BtrStatus GetLess(ref AcVeh commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the less or equal.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>Enumerated Btrieve return code.</returns>
        public Enumerations.BtrStatus GetLessOrEqual(ref AcVeh commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the list.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>List of matching records.</returns>
        public List<AcVeh> GetList(AcVeh commonObject, Int16 keyNumber)
        {
            // -1 means every record; any other negative value is rejected before the file is
            // touched.
            if (keyNumber < -1) { throw new ArgumentOutOfRangeException("keyNumber"); }
            var results = new List<AcVeh>();
            var recordIsInResultSet = true;

            // With -1 the walk starts at the first record in key 0 order and never reads
            // commonObject, so commonObject may be null.
            if (keyNumber == -1)
            {
                this._btrStatus = this._datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null) { throw new ArgumentNullException("commonObject"); }
                // The caller's record supplies the key value, so the walk starts at the first
                // record whose key is greater than or equal to it.
                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
            }

            // On an empty file, or with no record at or past the key, the loop never runs and an
            // empty list comes back. For a key other than 0 or -1, the exception below is reached
            // only when this first read succeeds.
            while (this._btrStatus == BtrStatus.Success)
            {
                using (AcVeh recData = new AcVeh())
                {
                    // recData only serves the match test below; the list receives separate objects
                    // built by GetRecordData.
                    recData.tRecBuffer = this._datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            results.Add(this.GetRecordData());
                            break;
                        case 0:
                            // Matching ignores case and surrounding spaces, so " a1" matches "A1
                            // ".
                            if (recData.AccidentNum.Trim().ToUpper() == commonObject.AccidentNum.Trim().ToUpper())
                            {
                                // A blank UnitNum in commonObject selects every unit of the
                                // accident, while a non-blank one keeps only that unit. With
                                // AccidentNum "A1" and UnitNum "", all A1 records are returned;
                                // with UnitNum "2", only unit 2 of A1 is returned.
                                if (recData.UnitNum.Trim().ToUpper() != commonObject.UnitNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.UnitNum.Trim()))
                                {
                                    // The first record that fails the match ends the walk, and
                                    // records further on are not examined.
                                    recordIsInResultSet = false;
                                }
                                else
                                {
                                    results.Add(this.GetRecordData());
                                }
                            }
                            else
                            {
                                recordIsInResultSet = false;
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");                   
                    }
                }

                // -1 walks key 0, the same key used by GetFirst(0) above.
                if (keyNumber == -1)
                {
                    this._btrStatus = this._datFile.GetNext(0);
                }
                else
                {
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                }

                // The flag is checked only after the next read. If that read fails, the while
                // condition ends the loop instead, so either way nothing after a mismatch is
                // added.
                if (this._btrStatus == BtrStatus.Success && recordIsInResultSet == false)
                {
                    break;
                }
            }

            return results;
        }

        /// <summary>
        /// Gets the next.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>Enumerated Btrieve return code.</returns>
        public BtrStatus GetNext(ref AcVeh commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the previous.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>Enumerated Btrieve return code.</returns>
        public BtrStatus GetPrevious(ref AcVeh commonObject, Int16 keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record at the bookmarked position.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>Enumerated Btrieve return code.</returns>
        public BtrStatus GoToBookMark(ref AcVeh commonObject)
        {
            // Without a bookmark no read is attempted, commonObject keeps its contents and
            // InvalidPosition is returned.
            if (this._datFile.BookmarkIsSet)
            {
                // Reads the bookmarked record using the key number stored alongside the bookmark.
                this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);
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
            else
            {
                this._btrStatus = BtrStatus.InvalidPosition;
                return this._btrStatus;
            }
        }

        /// <summary>
        /// Steps the first.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>Enumerated Btrieve return code.</returns>
        public BtrStatus StepFirst(ref AcVeh commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Steps the last.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>Enumerated Btrieve return code.</returns>
        public BtrStatus StepLast(ref AcVeh commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }
        /// <summary>
        /// Steps the next.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>Enumerated Btrieve return code.</returns>
        public BtrStatus StepNext(ref AcVeh commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }
        /// <summary>
        /// Steps the previous.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <returns>Enumerated Btrieve return code.</returns>
        public BtrStatus StepPrevious(ref AcVeh commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }
        /// <summary>
        /// Gets the record data.
        /// </summary>
        /// <returns>Object holding the current record.</returns>
        private AcVeh GetRecordData()
        {
            AcVeh result = new AcVeh();
            result.tRecBuffer = this._datFile.Record.ValueRaw;
            return result;
        }
        /// <summary>
        /// Executes the btrieve get operation.
        /// </summary>
        /// <param name="operation">The operation.</param>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>Enumerated Btrieve return code.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref AcVeh commonObject, Int16 keyNumber = 0)
        {
            // The Get operations take their key value from this buffer, so it must be loaded
            // before the call. The Step operations move in physical order and use neither the
            // buffer's key nor keyNumber.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Only the read codes below are handled, and every caller in this class passes one of
            // them.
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

            // On any failure the object is cleared, so a failed read never leaves the search
            // values or an earlier record in commonObject.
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

        /// <summary>
        /// Deletes the matching record from the DAT file if it exists.
        /// </summary>
        /// <param name="commonObject">Object to delete.</param>
        /// <param name="keyNumber">(Optional) Zero-based index of the key to operate on.</param>
        /// <returns><c>true</c> if successful; <c>false</c> if failure.</returns>
        public Boolean Delete(AcVeh commonObject, Int16 keyNumber = 0)
        {
            // The read must come first: it positions the file on the matching record before
            // DeleteLast runs. When nothing matches, nothing is deleted, false comes back and
            // commonObject is cleared by the failed read.
            if (this.Exists(ref commonObject, keyNumber))
            {
                this._btrStatus = this.DeleteLast();
                return (this._btrStatus == BtrStatus.Success);
            }
            return false;
        }

        /// <summary>
        /// Inserts the specified object into the DAT file.
        /// </summary>
        /// <param name="commonObject">Object containing data to insert.</param>
        /// <returns>Enumerated Btrieve return code.</returns>
        /// <remarks>Values in object will be updated with data from the DAT file.</remarks>
        public BtrStatus Insert(ref AcVeh commonObject)
        {
            // The new record is written from this buffer and read back on success, so the object
            // reflects what the file stored. On failure the object is left as passed.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            this._btrStatus = this._datFile.InsertRecord();
            if (this._btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return this._btrStatus;
        }

        /// <summary>
        /// Inserts a copy of the specified object or updates it.
        /// </summary>
        /// <param name="commonObject">Object containing data to insert or update.</param>
        /// <param name="keyNumber">(Optional) Zero-based index of the key to operate on.</param>
        /// <returns><c>true</c> if successful; <c>false</c> if failure.</returns>
        /// <remarks>Operations are performed on a copy of the object. The parameter object is not changed.</remarks>
        public Boolean InsertOrUpdate(AcVeh commonObject, Int16 keyNumber = 0)
        {
            // The copy is taken before Exists because Exists overwrites commonObject with the
            // stored record, or clears it when nothing matches. Writing from the copy keeps the
            // values the caller passed in.
            AcVeh copyData = new AcVeh();
            copyData.tRecBuffer = commonObject.tRecBuffer;

            // Besides choosing the branch, this read sets the file position that Update relies on.
            if (this.Exists(ref commonObject, keyNumber))
            {
                return (this.Update(ref copyData) == BtrStatus.Success);
            }
            else
            {
                return (this.Insert(ref copyData) == BtrStatus.Success);
            }
        }
 
        /// <summary>
        /// Saves the and lock multi.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>Enumerated Btrieve return code.</returns>
        public BtrStatus SaveAndLockMulti(AcVeh commonObject, Int16 keyNumber = 0) 
        {
            // The lock is taken only when Save inserts; an update leaves the record unlocked.
            return this.Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }

        /// <summary>
        /// Saves the and lock single.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>Enumerated Btrieve return code.</returns>
        public BtrStatus SaveAndLockSingle(AcVeh commonObject, Int16 keyNumber = 0) 
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }
 
        /// <summary>
        /// Updates the specified object in the DAT file.
        /// </summary>
        /// <param name="commonObject">Object containing data to update.</param>
        /// <returns>Enumerated Btrieve return code.</returns>
        /// <remarks>Values in object will be updated with data from the DAT file.</remarks>
        public BtrStatus Update(ref AcVeh commonObject)
        {
            // Update acts on the record the file is currently positioned on, so a read of that
            // same record must come first.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            this._btrStatus = this._datFile.UpdateRecord(-1);
            if (this._btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return this._btrStatus;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Saves the specified common object.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <param name="lockType">Type of the lock.</param>
        /// <returns>Enumerated Btrieve return code.</returns>
        private BtrStatus Save(AcVeh commonObject, Int16 keyNumber = 0, BtrOpCode lockType = BtrOpCode.None) 
        {
            // Only None, LockSingle and LockMulti are accepted, and any other code throws before
            // the buffer is touched.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMulti) { throw new ArgumentOutOfRangeException("lockType"); }

            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Picks update or insert from the status left by the last operation on this instance.
            // A successful read of the same record should come right before, because any other
            // status leads to an insert.
            if (this._btrStatus == BtrStatus.Success)
            {
                this._btrStatus = this._datFile.UpdateRecord(-1);
            } 
            else
            {
                this._btrStatus = this._datFile.InsertRecord();
 
                // Only a newly inserted record gets locked; the update path takes no lock whatever
                // lockType says. A refused lock raises RecordLockedException out of Save after the
                // insert has already been written.
                if (this._btrStatus == BtrStatus.Success)
                {
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingle:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.LockMulti:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return this._btrStatus;
        }

        /// <summary>
        /// Locks the multi record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns><c>true</c> if successful; <c>false</c> if failure.</returns>
        /// <exception cref="QuaveVik.Zalvero.Common.DataAccess.RecordLockedException">Record or file is in use.</exception>
        public Boolean LockMultiRecord(ref AcVeh commonObject, Int16 keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The buffer is copied back whatever the status, so commonObject holds the buffer's
            // contents after the lock call even when the lock fails.
            this._btrStatus = this._datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            // A record or file already in use surfaces as an exception rather than false; false is
            // left for other failures.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            else
            {
                return (this._btrStatus == BtrStatus.Success);
            }
        }

        /// <summary>
        /// Locks the single record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns><c>true</c> if successful; <c>false</c> if failure.</returns>
        /// <exception cref="QuaveVik.Zalvero.Common.DataAccess.RecordLockedException">Record or file is in use.</exception>
        public Boolean LockSingleRecord(ref AcVeh commonObject, Int16 keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Same handling as LockMultiRecord, including the copy-back and the exception on an
            // in-use record, but with a single-record lock.
            this._btrStatus = this._datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }
            else
            {
                return (this._btrStatus == BtrStatus.Success);
            }
        }

        #endregion
    }
}
