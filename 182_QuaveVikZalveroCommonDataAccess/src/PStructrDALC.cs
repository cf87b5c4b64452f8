using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Defines a data access layer for the PSTRUCTR.DAT file.<para></para>
    /// For more detailed information about individual data members consult PStructr.cs.
    /// </summary>
    public class PStructrDALC : _BaseDALC
    {
        #region Constructors

        /// <summary>
        /// Creates a new PStructrDALC instance for access to the PSTRUCTR.DAT file.
        /// </summary>
        public PStructrDALC() { }

        /// <summary>
        /// Creates a new PStructrDALC Instance and opens the specified file using the 
        /// settings applied.
        /// </summary>
        /// <param name="datFileName"></param>
        /// <param name="userId"></param>
        /// <param name="enableTimestamp"></param>
        /// <param name="accessMode"></param>
        /// <param name="cacheTimeout">Number of seconds to keep the file open in memory before 
        /// closing it.  Set to -1 to never close the file.</param>
        /// <param name="systemId">The current systems client ID</param>
        /// <exception cref="IOException">Throws an IOException when the file cannot be opened</exception>
        /// <exception cref="FileNotFoundException">Throws a FileNotFoundException when the specified file does not exist</exception>
        public PStructrDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // OpenFile stores its status in _btrStatus, which the switch below reads.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            // Only Ok leaves a usable instance. A missing file raises FileNotFoundException, and
            // every other status raises IOException naming the status.
            switch (this._btrStatus)
            {
                case BtrStatus.Ok:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
            }
        }

        #endregion Constructors

        #region Operation Methods

        /// <summary>
        /// A simplified interface for OpenFile that allows calling without all the parameters not utilized.
        /// </summary>
        /// <param name="datFileName"> Full path and name of the data file to open; or null to use a previously
        /// defined file. </param>
        /// <param name="accessMode"> Mode to open the file in. Defaults to 'Normal'. </param>
        /// <param name="cacheTimeout"> Time in seconds to keep the file open before closing it.  Defaults to -1.
        /// Set to -1 to never close. </param>
        /// <param name="enableTimestamp">Allows the passed in date/time stamp to be converted to an ACC_DATE and ACC_TIME
        /// when a record is updated.</param>
        /// <param name="userId">The user ID of the user accessing the database.</param>
        /// <param name="systemId">The current systems client ID</param>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The result is kept in _btrStatus as well as returned, so callers that only inspect
            // the last status see the open result.
            this._btrStatus = OpenFile(datFileName,
                                       accessMode: accessMode,
                                       cacheTimeout: cacheTimeout,
                                       enableTimestamp: enableTimestamp,
                                       userId: userId,
                                       systemId: systemId,
                                       createdDatePosition: -1,
                                       createdTimePosition: -1,
                                       createdIdPosition: -1,
                                       createdInSystemPosition: -1,
                                       modifiedDatePosition: -1,
                                       modifiedTimePosition: -1,
                                       modifiedIdPosition: -1,
                                       modifiedInSystemPosition: -1);
            return this._btrStatus;
        }

        #region GETs

        /// <summary>
        /// Simply checks for existence of the record.
        /// </summary>
        /// <param name="commonObject">PStructr object to search for</param>
        /// <param name="keyNumber">Key Number.<para></para>
        /// 0  Jurisdiction{3}, SiteNum{2}Key<para></para>
        /// </param>
        /// <returns>True if record exists</returns>
        public bool Exists(ref Objects.PStructr commonObject, short keyNumber = 0)
        {
            // A hit loads the stored record into commonObject and positions the file on it; a miss
            // clears commonObject.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Simplifies the return of a boolean for existence check.
        /// </summary>
        /// <param name="commonObject">PStructr object to search for.</param>
        /// <param name="keyNumber">Key number to use in the search.
        /// 0  Jurisdiction{3}, SiteNum{2}Key</param>
        /// <returns>True if the specified record exists; False if not.</returns>
        public bool Get(ref Objects.PStructr commonObject, short keyNumber = 0)
        {
            // Any status other than Ok, including errors that are not a missing record, is
            // reported as false.
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok;
        }

        /// <summary>
        /// Gets an equal record.
        /// </summary>
        /// <param name="commonObject">PStructr object to search for.</param>
        /// <param name="keyNumber">Key Number.<para></para>
        /// 0  Jurisdiction{3}, SiteNum{2}Key<para></para>
        /// </param>
        public BtrStatus GetEqual(ref Objects.PStructr commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record based upon a specified key
        /// </summary>
        /// <param name="keyNumber">Key Number.<para></para>
        /// 0  Jurisdiction{3}, SiteNum{2}Key<para></para>
        /// </param>
        /// <returns> The first record based upon a particular key.</returns>
        public QuaveVik.Zalvero.Common.Enumerations.BtrStatus GetFirst(ref Objects.PStructr commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a greater record.
        /// </summary>
        /// <param name="keyNumber">Key number.
        /// 0  Jurisdiction{3}, SiteNum{2}Key</param>
        public BtrStatus GetGreater(ref Objects.PStructr commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a greater or equal record.
        /// </summary>
        /// <param name="keyNumber">Key number.
        /// 0  Jurisdiction{3}, SiteNum{2}Key</param>
        public BtrStatus GetGreaterOrEqual(ref Objects.PStructr commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last record of a key. 
        /// </summary>
        /// <param name="keyNumber">Key Number.<para></para>
        /// 0  Jurisdiction{3}, SiteNum{2}Key<para></para>
        /// </param>
        /// <returns>The last record based upon a particular key.</returns>
        public BtrStatus GetLast(ref Objects.PStructr commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a lesser record.
        /// </summary>
        /// <param name="keyNumber">Key number.
        /// 0  Jurisdiction{3}, SiteNum{2}Key</param>
        public BtrStatus GetLess(ref Objects.PStructr commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a lesser or equal record.
        /// </summary>
        /// <param name="keyNumber">Key number.
        /// 0  Jurisdiction{3}, SiteNum{2}Key</param>
        public BtrStatus GetLessOrEqual(ref Objects.PStructr commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a list of records based upon the keyNumber specified.  If Key Number is 
        /// set to -1, the entire table is processed and all records are returned.  If Key
        /// Number is specified, the key value is utilized to retrieve only the records 
        /// that match the specified value within the commonObject.
        /// </summary>
        /// <param name="commonObject">PStructr object to search for</param>
        /// <param name="keyNumber">The key to search for the specified commonObject.  If it is -1, the
        /// entire table is processed.</param>
        /// <returns>A list of records based upon the keyNumber and the commonObject.</returns>
        public List<Objects.PStructr> GetList(Objects.PStructr commonObject, short keyNumber)
        {
            // Only -1 and non-negative values pass here; any key other than -1 or 0 is rejected
            // inside the loop, so it throws only once a record has been read, and an empty result
            // comes back instead when positioning finds nothing.
            if (keyNumber < (-1f))
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            List<Objects.PStructr> commonObjectList = new List<Objects.PStructr>();
            bool found = true;

            if (keyNumber == -1)
            {
                this._btrStatus = this._datFile.GetFirst();
            }
            else
            {
                // commonObject is needed only on the keyed path; with -1 the whole file is read
                // and the argument may be null.
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");

                // The key fields of commonObject seed GetGreaterOrEqual, so the scan starts at the
                // first record at or after the given jurisdiction and site and then walks forward
                // in key order.
                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
            }

            while (this._btrStatus == BtrStatus.Ok)
            {
                using (Objects.PStructr curObject = new Objects.PStructr())
                {
                    curObject.tRecBuffer = this._datFile.Record.ValueRaw;
                    switch (keyNumber)
                    {
                        case -1:
                            commonObjectList.Add(GetRecordData());
                            break;
                        case 0:
                            // Jurisdiction and site are compared trimmed and upper-cased, so "ab "
                            // in the file matches "AB" in the search object.
                            if (curObject.Jur.Trim().ToUpper() == commonObject.Jur.Trim().ToUpper())
                            {
                                // A blank SiteNum in the search object matches every site in the
                                // jurisdiction; a non-blank one must match exactly, and the first
                                // record that differs ends the run.
                                if ((curObject.SiteNum.Trim().ToUpper() != commonObject.SiteNum.Trim().ToUpper()) && (!string.IsNullOrEmpty(commonObject.SiteNum.Trim()))) { found = false; }
                                else
                                {
                                    commonObjectList.Add(GetRecordData());
                                }
                            }
                            else { found = false; }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // The full-file scan reads on without a key number, while the keyed scan keeps
                // following key 0, so the match checks above see records in that key's order.
                if (keyNumber == -1)
                {
                    this._btrStatus = this._datFile.GetNext();
                }
                else
                {
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                }

                // The found flag is checked only after the next read succeeds; a failed read ends
                // the loop through the while condition. A non-matching record is never added to
                // the list.
                if (this._btrStatus == BtrStatus.Ok)
                {
                    if (found == false) break;
                }
            }

            return commonObjectList;
        }

        /// <summary>
        /// Gets the next record from the current position in the data file.
        /// </summary>
        /// <param name="keyNumber">Key number.
        /// 0  Jurisdiction{3}, SiteNum{2}Key</param>
        public BtrStatus GetNext(ref Objects.PStructr commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the previous record from the current position in the data file.
        /// </summary>
        /// <param name="keyNumber">Key number.
        /// 0  Jurisdiction{3}, SiteNum{2}Key</param>
        public BtrStatus GetPrevious(ref Objects.PStructr commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Advances to the bookmarked position in the dat file.
        /// </summary>
        /// <returns>Btrieve Return Status value</returns>
        public BtrStatus GoToBookMark(ref Objects.PStructr commonObject)
        {
            // Without a bookmark this returns InvalidPosition and touches neither the file nor
            // commonObject.
            if (this._datFile.BookmarkIsSet)
            {
                // The record is read back by its saved position, using the key number stored with
                // the bookmark.
                this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);
                if (this._btrStatus == BtrStatus.Ok)
                {
                    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed read clears the object, as in the other Get operations.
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
        /// Conducts a step first operation
        /// </summary>
        public BtrStatus StepFirst(ref Objects.PStructr commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Conducts a step last operation.
        /// </summary>
        public BtrStatus StepLast(ref Objects.PStructr commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Conducts a step next operation.
        /// </summary>
        public BtrStatus StepNext(ref Objects.PStructr commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Conducts a step previous operation.
        /// </summary>
        public BtrStatus StepPrevious(ref Objects.PStructr commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Uses the data currently in the DAT file to create a PStructr object.
        /// </summary>
        /// <returns>A PStructr object from the current record.</returns> 
        private Objects.PStructr GetRecordData()
        {
            Objects.PStructr commonObject = new Objects.PStructr();
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            return commonObject;
        }

        /// <summary>
        /// Abstraction layer allowing for more concise data access code.<para></para>
        /// Executes the operation specified using the commonObject record key criteria.
        /// </summary>
        /// <param name="operation">One of the valid operations as defined within the BtrOpCode enumeration</param>
        /// <param name="commonObject">PStructr object to search for.</param>
        /// <param name="keyNumber">The key to search by.</param>
        /// <returns>BtrStatus Value</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Objects.PStructr commonObject, short keyNumber = 0)
        {
            // The caller's buffer goes into the file record first because its key fields are the
            // search value for the Get operations. The Step operations ignore keyNumber.
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // An opcode not listed here makes no file call and leaves _btrStatus as the previous
            // operation set it.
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

            // On success the found record replaces the caller's buffer. On any other status the
            // object is cleared, so stale field values are never read after a miss or end of file.
            if (this._btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }
            return this._btrStatus;
        }

        #endregion GETs

        #region DELETES

        /// <summary>
        /// Deletes the specified record.
        /// </summary>
        /// <param name="commonObject">PStructr object to delete - key fields must equal a
        /// currently loaded record.</param>
        /// <param name="keyNumber">Key Number<para></para>
        /// 0  Jurisdiction{3}, SiteNum{2}<para></para>
        /// </param>
        /// <returns>True on deletion; False if the record does not exist or could not be deleted.</returns>
        public bool Delete(Objects.PStructr commonObject, short keyNumber = 0)
        {
            // A successful lookup positions the file on the matching record. DeleteLast runs right
            // after it with no other file call in between, and a miss returns false without
            // calling it.
            if (Exists(ref commonObject, keyNumber))
            {
                this._btrStatus = this.DeleteLast();
                if (this._btrStatus == BtrStatus.Ok)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        #endregion DELETES

        #region INSERTS

        /// <summary>
        /// Inserts the commonObject into the system.
        /// </summary>
        /// <param name="commonObject">PStructr object to insert.</param>
        public BtrStatus Insert(ref Objects.PStructr commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.InsertRecord();
            // The record is copied back only on success, so the caller sees any fields filled in
            // during the write. On failure the caller's object keeps its own data.
            if (this._btrStatus == BtrStatus.Ok) { commonObject.tRecBuffer = this._datFile.Record.ValueRaw; }
            return this._btrStatus;
        }

        #endregion INSERTS

        #region SAVES

        /// <summary>
        /// Attempts to locate the record specified by commonObject.  If the record is found, the
        /// record is updated.  If the record is not found, a new record is inserted.
        /// </summary>
        /// <param name="commonObject">PSTRUCTR Object to persist to the data file.</param>
        /// <param name="keyNumber">The key number to use when searching for a match.
        /// 0  Jurisdiction{3}, SiteNum{2}Key</param>
        /// <returns>True if successful.</returns>
        public bool InsertOrUpdate(Objects.PStructr commonObject, short keyNumber = 0)
        {
            Objects.PStructr saveObject = new Objects.PStructr();
            saveObject.tRecBuffer = commonObject.tRecBuffer;
            // saveObject takes the caller's buffer before the lookup because Exists passes
            // commonObject by ref, and the lookup overwrites it with the stored record or clears
            // it on a miss.
            if (this.Exists(ref commonObject, keyNumber))
            {
                // The successful GetEqual in Exists leaves the file positioned on the matching
                // record, and Update writes to the current record. No other file call may come
                // between them.
                return (this.Update(ref saveObject) == BtrStatus.Ok);
            }
            else
            {
                return (this.Insert(ref saveObject) == BtrStatus.Ok);
            }
        }

        /// <summary>
        /// Saves the specified record using the commonObject criteria and obtains
        /// a Multi-Record Lock on the file.
        /// </summary>
        /// <param name="commonObject">PStructr object to persist to the data file.</param>
        /// <param name="keyNumber">Key Number<para></para>
        /// 0  Jurisdiction{3}, SiteNum{2}<para></para>
        /// </param>
        /// <returns>Btrieve Return Status Value.</returns>
        public BtrStatus SaveAndLockMulti(Objects.PStructr commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject: commonObject, keyNumber: keyNumber, lockType: BtrOpCode.GetDirect_Lock_Multi_Nowait);
        }

        /// <summary>
        /// Saves the specified record using the commonObject criteria and obtains
        /// a Single-Record Lock on the file.
        /// </summary>
        /// <param name="commonObject">PStructr object to persist to the data file.</param>
        /// <param name="keyNumber">Key Number<para></para>
        /// 0  Jurisdiction{3}, SiteNum{2}<para></para>
        /// </param>
        /// <returns>Btrieve Return Status Value.</returns>
        public BtrStatus SaveAndLockSingle(Objects.PStructr commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject: commonObject, keyNumber: keyNumber, lockType: BtrOpCode.GetDirect_Lock_Single_Nowait);
        }

        /// <summary>
        /// Updates the current record with the data of commonObject.
        /// </summary>
        /// <param name="commonObject">PStructr object to update.</param>
        public BtrStatus Update(ref Objects.PStructr commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.UpdateRecord();
            // Update writes to the record the file is currently positioned on, so a successful
            // read of that record must come first. The copy-back after a successful write lets the
            // caller see fields set during the update, such as the access date and time when
            // timestamps are enabled.
            if (this._btrStatus == BtrStatus.Ok) { commonObject.tRecBuffer = this._datFile.Record.ValueRaw; }
            return this._btrStatus;
        }

        /// <summary>
        /// Executes save operations.
        /// </summary>
        /// <param name="lockType">
        /// NOTE:<para></para>
        /// lockType values are based upon BTRIEVE operation codes as follows:<para></para>
        /// Single record lock value is: 200 (GetDirect_Lock_Single_Nowait)<para></para>
        /// Multi-Record lock value is: 400 (GetDirect_Lock_Multi_Nowait)<para></para>
        /// </param>
        private BtrStatus Save(Objects.PStructr commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only None and the two GetDirect lock codes are accepted; any other BtrOpCode throws
            // before the file is touched.
            if (lockType != BtrOpCode.None &&
                lockType != BtrOpCode.GetDirect_Lock_Single_Nowait &&
                lockType != BtrOpCode.GetDirect_Lock_Multi_Nowait)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Update or insert is chosen from the status the previous operation on this instance
            // left, not from a lookup made here. Callers must read the record first so that status
            // and the file position refer to the same record.
            if (this._btrStatus == BtrStatus.Ok)
            {
                this._btrStatus = this._datFile.UpdateRecord();
            }
            else
            {
                this._btrStatus = this._datFile.InsertRecord();
                if (this._btrStatus == BtrStatus.Ok)
                {
                    // A lock is requested only after a successful insert; the update path takes
                    // none. The lock result goes to _btrStatus, so that status is what Save
                    // returns.
                    switch (lockType)
                    {
                        case BtrOpCode.GetDirect_Lock_Single_Nowait:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.GetDirect_Lock_Multi_Nowait:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }
            return this._btrStatus;
        }

        #endregion SAVES

        #region LOCKING

        /// <summary>
        /// Specifies that the current record should be locked utilizing a Multi-Record Lock
        /// toggle.
        /// </summary>
        /// <param name="commonObject">PStructr Object to lock.</param>
        /// <param name="keyNumber"></param>
        public bool LockMultiRecord(ref Objects.PStructr commonObject, short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so after a failed lock the object
            // holds whatever the file record now contains.
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            // A lock conflict is raised as RecordLockedException rather than a false return. False
            // means some other non-Ok status.
            if (RecordWasLocked == true)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (this._btrStatus == BtrStatus.Ok);
        }

        /// <summary>
        /// Specifies that the current record should be locked utilizing a Single-Record Lock
        /// toggle.
        /// </summary>
        /// <param name="commonObject">PStructr object to lock.</param>
        /// <param name="keyNumber">Key Number</param>
        public bool LockSingleRecord(ref Objects.PStructr commonObject, short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockSingleRecord(keyNumber);
            // The buffer is copied back whatever the status, as in LockMultiRecord.
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            // A lock conflict throws; other failures return false.
            if (RecordWasLocked == true)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (this._btrStatus == BtrStatus.Ok);
        }

        #endregion LOCKING

        #endregion Operation Methods
    }
}
