namespace QuaveVik.Zalvero.Common.DataAccess
{
    #region Imports

    using System;
    using System.IO;
    using System.Collections.Generic;
    using QuaveVik.Zalvero.Database;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Common.Objects;

    #endregion

    /// <summary>
    /// PcrVLDALC class defintion.
    /// </summary>
    public class PcrVLDALC : _BaseDALC
    {
        private static class ConstDat { internal const short KeyZero = 0, KeyNegativeOne = -1; }
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the PcrVLDALC class.
        /// </summary>
        public PcrVLDALC()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the PcrVLDALC class.
        /// </summary>
        /// <param name="datFileName">Name of DAT file to contain data.</param>
        /// <param name="userId">Workstation user ID.</param>
        /// <param name="enableTimestamp">Timestamp records?</param>
        /// <param name="accessMode">File open mode (normal, accelerated, read-only, etc...)<remarks>Only used for local files!</remarks></param>
        /// <param name="cacheTimeout">Cache timeout in seconds (Only used with Btrieve. -1 = No caching, 0 = No Timeout)</param>
        /// <param name="systemId">ID of the ReportsManager station process opening this file.</param>
        public PcrVLDALC(
            string datFileName,
            string userId = " ",
            bool enableTimestamp = true,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            string systemId = " "
        )
        {
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Any status other than Success throws, so an instance built with a file name exists
            // only after a successful open. The parameterless constructor leaves opening to a
            // later OpenFile call.
            switch (this._btrStatus)
            {
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + this._btrStatus.ToString() + "'");
            }
        }
        #endregion Public Constructors

        #region | Open/Close |

        /// <summary>
        /// Opens a DAT file for use in the application.
        /// </summary>
        /// <param name="datFileName">Name of DAT file to contain data.</param>
        /// <param name="accessMode">File open mode (normal, accelerated, read-only, etc...)<remarks>Only used for local files!</remarks></param>
        /// <param name="cacheTimeout">Cache timeout in seconds (Only used with Btrieve files specified with CONST_SRC and reliant WinSock.  -1 = No caching, 0 = No Timeout)</param>
        /// <param name="enableTimestamp">Timestamp records?</param>
        /// <param name="userId">Workstation user ID.</param>
        /// <param name="systemId">ID of the unique station process opening this file.</param>
        /// <returns>If successful, returns file status SUCCESS else returns the error.</returns>
        public BtrStatus OpenFile(
            string datFileName,
            BtrFileMode accessMode = BtrFileMode.Normal,
            int cacheTimeout = -1,
            bool enableTimestamp = true,
            string userId = " ",
            string systemId = " "
        )
        {
            this._btrStatus = base.OpenFile(datFileName,
                                            accessMode,
                                            cacheTimeout,
                                            enableTimestamp,
                                            userId,
                                            systemId,
                                            62,
                                            70,
                                            74,
                                            -1,
                                            81,
                                            89,
                                            93,
                                            -1
                                            );
            // The status is also kept in _btrStatus, which the constructor checks and which Save
            // reads to choose between update and insert.
            return this._btrStatus;
        }
        #endregion Open/Close

        #region Public Get Record Methods

        /// <summary>
        /// Checks if record exists.
        /// </summary>
        /// <param name="commonObject">PcrVL common object.</param>
        /// <param name="keyNumber">Key that the record will be sorted by.</param>
        /// <returns>If successful, returns true else false.</returns>
        public bool Exists(
            ref PcrVL commonObject,
            short keyNumber = 0)
        {
            // Exists is Get: it moves the file position and overwrites or clears commonObject.
            // Later calls such as Delete, Save and Update rely on that position and status.
            return this.Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a record from the datafile.
        /// </summary>
        /// <param name="commonObject">PcrVL common object.</param>
        /// <param name="keyNumber">Key that the record will be sorted by.</param>
        /// <returns>If successful, returns true else false.</returns>
        public bool Get(
            ref PcrVL commonObject,
            short keyNumber = 0)
        {
            // Any status other than Success gives false, including errors that are not a missing
            // record.
            return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }

        /// <summary>
        /// Gets a record with the same key buffer value as was passed in.
        /// </summary>
        /// <param name="commonObject">PcrVL common object.</param>
        /// <param name="keyNumber">Key that the record will be sorted by.</param>
        /// <returns>Returns the value of _btrStatus if successful, else returns an error.</returns>
        public BtrStatus GetEqual(
            ref PcrVL commonObject,
            short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first logical record.
        /// </summary>
        /// <param name="commonObject">PcrVL common object.</param>
        /// <param name="keyNumber">Key that the record will be sorted by.</param>
        /// <returns>Returns the value of _btrStatus if successful, else returns an error.</returns>
        public BtrStatus GetFirst(
            ref PcrVL commonObject,
            short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record organised by the requested key greater than the record buffer.
        /// </summary>
        /// <param name="commonObject">PcrVL common object.</param>
        /// <param name="keyNumber">Key that the record will be sorted by.</param>
        /// <returns>Returns the value of _btrStatus if successful, else returns an error.</returns>
        public BtrStatus GetGreater(
            ref PcrVL commonObject,
            short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record organised by the requested key greater or equal to the record buffer.
        /// </summary>
        /// <param name="commonObject">PcrVL common object.</param>
        /// <param name="keyNumber">Key that the record will be sorted by.</param>
        /// <returns>Returns the value of _btrStatus if successful, else returns an error.</returns>
        public BtrStatus GetGreaterOrEqual(
            ref PcrVL commonObject,
            short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last logical record.
        /// </summary>
        /// <param name="commonObject">PcrVL common object.</param>
        /// <param name="keyNumber">Key that the record will be sorted by.</param>
        /// <returns>Returns the value of _btrStatus if successful, else returns an error.</returns>
        public BtrStatus GetLast(
            ref PcrVL commonObject,
            short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record organised by the requested key less than the record buffer.
        /// </summary>
        /// <param name="commonObject">PcrVL common object.</param>
        /// <param name="keyNumber">Key that the record will be sorted by.</param>
        /// <returns>Returns the value of _btrStatus if successful, else returns an error.</returns>
        public BtrStatus GetLess(
            ref PcrVL commonObject,
            short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record organised by the requested key less or equal to the record buffer.
        /// </summary>
        /// <param name="commonObject">PcrVL common object.</param>
        /// <param name="keyNumber">Key that the record will be sorted by.</param>
        /// <returns>Returns the value of _btrStatus if successful, else returns an error.</returns>
        public BtrStatus GetLessOrEqual(
            ref PcrVL commonObject,
            short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a specified list of records
        /// </summary>
        /// <param name="commonObject">The PcrVL common object with fields populated whose keys will be matched with other records.  Set to blanks or zeroes to return all records.  Set to null (NOTHING) to return all records regardless of data.</param>
        /// <param name="keyNumber">The key that the list will be sorted by.  Set to -1 to return unordered results.</param>
        /// <returns>A list of PcrVL common objects that represent matching records.</returns>
        /// <exception cref="ArgumentOutOfRangeException">Thrown if key is less than -1.</exception>
        /// <exception cref="ArgumentException">Thrown if key is not -1 or 0.</exception>
        public List<PcrVL> GetList(PcrVL commonObject, short keyNumber)
        {
            // Check for invalid keyNumber parameter
            if (keyNumber < -1)
            {
                // Rejected before any file access. Values above 0 pass this check. Any value other
                // than -1 or 0 throws ArgumentException only once a first record has been read, so
                // when that first read fails an empty list comes back without error.
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            // Matching record flag
            bool match = true;

            // Instantiate a List object with PcrVL common objects
            List<PcrVL> recordList = new List<PcrVL>();

            // Get first record in file
            if (keyNumber == -1)
            {
                // Retrieve the first record
                this._btrStatus = this._datFile.GetFirst(ConstDat.KeyZero);
            }
            else
            {
                // If commonObject is null then throw a argument null exception
                if (commonObject == null)
                {
                    // A null object is allowed only with -1, which reads the whole file on key 0
                    // and never looks at commonObject.
                    throw new ArgumentNullException("commonObject");
                }

                // Copy buffer and retrieve the record
                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // The scan starts at the first entry not below the given buffer on this key. From
                // there, records are taken in key order until the first one whose PcrNum differs,
                // compared without case and surrounding spaces, so " ab " matches "AB".
                this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
            }
            // Check for GetFirst / GetGreaterOrEqual status
            while ((this._btrStatus == BtrStatus.Success) && (match == true))
            {
                // Allocate a new local common object
                using (PcrVL currentPcrVL = new PcrVL())
                {
                    //Copy the buffer into a common object
                    currentPcrVL.tRecBuffer = this._datFile.Record.ValueRaw;

                    // Check if key is for all records or particular records
                    if (keyNumber == -1)
                    {
                        // Copy the common object into the list
                        // With -1 every record is added in key 0 order, with no filtering.
                        recordList.Add(this.GetRecordData());
                    }
                    else if (keyNumber == 0)
                    {
                        // Check for primary key match
                        if ((currentPcrVL.PcrNum.Trim().ToUpper() == commonObject.PcrNum.Trim().ToUpper()))
                        {
                            // PcrSeq is primary key on record, for the match loop to be true this value must be the same if a PcrSeq value was given
                            if ((currentPcrVL.PcrSeq.Trim().ToUpper() != commonObject.PcrSeq.Trim().ToUpper())
                                && !String.IsNullOrEmpty(commonObject.PcrSeq.Trim()))
                            {
                                // Stop matching
                                match = false;
                            }
                            // Check the Field value if one was given
                            else if ((currentPcrVL.Field.Trim().ToUpper() != commonObject.Field.Trim().ToUpper())
                                && !String.IsNullOrEmpty(commonObject.Field.Trim()))
                            {
                                // Stop matching
                                match = false;
                            }
                            // Check the Value value if one was given
                            else if ((currentPcrVL.Value.Trim().ToUpper() != commonObject.Value.Trim().ToUpper())
                                && !String.IsNullOrEmpty(commonObject.Value.Trim()))
                            {
                                // Stop matching
                                match = false;
                            }
                            else
                            {
                                // Copy the common object into the list
                                // Only records passing every given criterion reach here. A
                                // PcrSeq, Field or Value that differs ends the whole scan
                                // rather than skipping that record, and a blank criterion
                                // matches anything.
                                recordList.Add(this.GetRecordData());
                            }
                            // eof searching on primary key
                        }
                        else
                        {
                            // Stop matching
                            match = false;
                        }
                        // eof keyNumber
                    }
                    else
                    {
                        // Invalid keyNumber parameter
                        throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    } // end if - keyNumber
                } // end using - currentPcrVL

                // All other matches retrieve the next record
                if (keyNumber == -1)
                {
                    // -1 is not itself a key, so the unordered walk always continues on key 0.
                    this._btrStatus = this._datFile.GetNext(ConstDat.KeyZero);
                }
                else
                {
                    // The walk continues on the key that started it. It ends on the first
                    // non-success status or on the first mismatch.
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                } // end if - key passed in
            } // end while - status success
            // Empty when the first read fails, for instance on an empty file or when no entry lies
            // at or above the given key.
            return recordList;
        }

        /// <summary>
        /// Gets the next logical record.
        /// </summary>
        /// <param name="commonObject">PcrVL common object.</param>
        /// <param name="keyNumber">Key that the record will be sorted by.</param>
        /// <returns>Returns the value of _btrStatus if successful, else returns an error.</returns>
        public BtrStatus GetNext(
            ref PcrVL commonObject,
            short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the previous logical record.
        /// </summary>
        /// <param name="commonObject">PcrVL common object.</param>
        /// <param name="keyNumber">Key that the record will be sorted by.</param>
        /// <returns>Returns the value of _btrStatus if successful, else returns an error.</returns>
        public BtrStatus GetPrevious(
            ref PcrVL commonObject,
            short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a record with the same key as set in DAT file as Bookmark.
        /// </summary>
        /// <param name="commonObject">PcrVL common object.</param>
        /// <returns>Returns the value of _btrStatus if successful, else returns an error.</returns>
        public BtrStatus GoToBookMark(ref PcrVL commonObject)
        {
            // Without a bookmark, InvalidGoTo is returned and commonObject is left unchanged,
            // unlike a failed direct read, which clears it.
            if (this._datFile.BookmarkIsSet == true)
            {
                // The read uses the key saved with the bookmark, so later GetNext or GetPrevious
                // calls continue on that key.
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
                this._btrStatus = BtrStatus.InvalidGoTo;
                return this._btrStatus;
            }
        }

        /// <summary>
        /// Gets the first physical record.
        /// </summary>
        /// <param name="commonObject">PcrVL common object.</param>
        /// <returns>Returns the value of _btrStatus if successful, else returns an error.</returns>
        public BtrStatus StepFirst(ref PcrVL commonObject)
        {
            // Physical order: the key number 0 passed here is not used by the step call.
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject, 0);
        }

        /// <summary>
        /// Gets the last physical record.
        /// </summary>
        /// <param name="commonObject">PcrVL common object.</param>
        /// <returns>Returns the value of _btrStatus if successful, else returns an error.</returns>
        public BtrStatus StepLast(ref PcrVL commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject, 0);
        }

        /// <summary>
        /// Gets the next physical record.
        /// </summary>
        /// <param name="commonObject">PcrVL common object.</param>
        /// <returns>Returns the value of _btrStatus if successful, else returns an error.</returns>
        public BtrStatus StepNext(ref PcrVL commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject, 0);
        }

        /// <summary>
        /// Gets the previous physical record.
        /// </summary>
        /// <param name="commonObject">PcrVL common object.</param>
        /// <returns>Returns the value of _btrStatus if successful, else returns an error.</returns>
        public BtrStatus StepPrevious(ref PcrVL commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject, 0);
        }
        /// <summary>
        /// Retrieves the current record from the DAT file without specifying a BtrOperation
        /// </summary>
        /// <returns>A PcrVL common object holding the current record buffer.</returns>
        private PcrVL GetRecordData()
        {
            PcrVL commonObject = new PcrVL();
            // Copy buffer and retrieve the record
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            return commonObject;
        }

        /// <summary>
        /// Retrieves the specified common object from the DAT file, allowing specification of the operation performed.
        /// </summary>
        /// <param name="operation">The Btrieve operation to perform in order to retrieve the specified record.</param>
        /// <param name="commonObject">The PcrVL common object with fields tables populated whose keys will be matched to retrieve a record.</param>
        /// <param name="keyNumber">The key that the record will be sorted by.</param>
        /// <returns>The status of the btrieve operation</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref PcrVL commonObject, short keyNumber = 0)
        {
            // Copy buffer and retrieve the record
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // The caller's buffer is loaded first because the keyed operations take their key
            // value from it. The Step operations ignore both the buffer's key and the key number.
            // An operation not listed here leaves _btrStatus as it was.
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

            if (this._btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            else
            {
                // On failure the passed object is cleared rather than left holding the search
                // values, so a miss cannot be read as a found record.
                commonObject.tClearRec();
            }
            return this._btrStatus;
        }

        #endregion Public Get Record Methods

        #region Public Save Record Methods

        /// <summary>
        /// Deletes a record from the datafile.
        /// If record exists and is delete then return true.
        /// If an error occured or record could not be found return false.
        /// </summary>
        /// <param name="commonObject">PcrVL common object.</param>
        /// <param name="keyNumber">Key that the record will be sorted by.</param>
        /// <returns>If successful, returns true else false.</returns>
        public bool Delete(
            PcrVL commonObject,
            short keyNumber = 0)
        {
            // Exists positions the file on the matching record, so DeleteLast runs only after a
            // record was found by the same key. When no match exists nothing is deleted and false
            // is returned.
            if (this.Exists(ref commonObject, keyNumber))
            {
                this._btrStatus = this.DeleteLast();
                if (this._btrStatus == BtrStatus.Success)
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
        /// Inserts a record into the datafile.  Any errors are available in the public property LastStatus.
        /// </summary>
        /// <param name="commonObject">PcrVL common object.</param>
        /// <returns>Returns the value of _btrStatus if successful, else returns an error.</returns>
        public BtrStatus Insert(ref PcrVL commonObject)
        {
            // Copy buffer into Datfile object
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Persist the record
            this._btrStatus = this._datFile.InsertRecord();

            // Check for success then buffer newly saved record and keys into the common object
            if (this._btrStatus == BtrStatus.Success)
            {
                // Copy newly saved buffer into the buffer of the PcrVL commonObject
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            // On failure the passed object is left as it was, not cleared as the get operations
            // do.
            return this._btrStatus;
        }

        /// <summary>
        /// Checks if a record exists already, if it does the data is updated.
        /// If the record does not exist then the data is inserted.
        /// If an error occured then returns false.
        /// </summary>
        /// <param name="commonObject">PcrVL common object.</param>
        /// <param name="keyNumber">Key that the record will be sorted by.</param>
        /// <returns>Returns true if updated/inserted successfully else false.</returns>
        public bool InsertOrUpdate(
            PcrVL commonObject,
            short keyNumber = 0)
        {
            // The caller's buffer goes into a separate object before Exists runs. Exists
            // overwrites the object it is given with the stored record on success and clears it on
            // failure, so the local object keeps the data to be written.
            PcrVL localCommonObject = new PcrVL();
            localCommonObject.tRecBuffer = commonObject.tRecBuffer;
            // A successful GetEqual here both chooses update over insert and leaves the file
            // positioned on the record the update then writes to. Either way the caller's object
            // ends up holding the stored record or a cleared record, not the data that was passed
            // in.
            if (this.Exists(ref commonObject, keyNumber))
            {
                if (this.Update(ref localCommonObject) == BtrStatus.Success)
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
                // Any insert failure, such as a duplicate key, is reported only as false; the
                // status remains in _btrStatus.
                if (this.Insert(ref localCommonObject) == BtrStatus.Success)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Saves record with the multi lock.
        /// </summary>
        /// <param name="commonObject">PcrVL common object.</param>
        /// <param name="keyNumber">Key that the record will be sorted by.</param>
        /// <returns>Returns the value of _btrStatus if successful, else returns an error.</returns>
        public BtrStatus SaveAndLockMulti(
            PcrVL commonObject,
            short keyNumber = 0)
        {
            // Save updates when the last operation on this object left a success status, and
            // inserts otherwise. A successful Exists, Get or lock on the same record must
            // therefore come right before this call, or a new record is inserted. Only an insert
            // is followed by the lock.
            return this.Save(commonObject, keyNumber, BtrOpCode.MultipleRecordLock);
        }

        /// <summary>
        /// Saves record with single lock.
        /// </summary>
        /// <param name="commonObject">PcrVL common object.</param>
        /// <param name="keyNumber">Key that the record will be sorted by.</param>
        /// <returns>Returns the value of _btrStatus if successful, else returns an error.</returns>
        public BtrStatus SaveAndLockSingle(
            PcrVL commonObject,
            short keyNumber = 0)
        {
            // Same rule as SaveAndLockMulti: the status left by the previous call decides between
            // update and insert, and only a fresh insert is locked.
            return this.Save(commonObject, keyNumber, BtrOpCode.SingleRecordLock);
        }

        /// <summary>
        /// Updates a record in the datafile.  Any errors are available in the public property LastStatus.
        /// </summary>
        /// <param name="commonObject">PcrVL common object.</param>
        /// <returns>Returns the value of _btrStatus if successful, else returns an error.</returns>
        public BtrStatus Update(ref PcrVL commonObject)
        {
            // Copy buffer into Datfile object
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Update the record
            this._btrStatus = this._datFile.UpdateRecord(ConstDat.KeyNegativeOne);

            // Check for success then buffer newly saved record and keys into the common object
            if (this._btrStatus == BtrStatus.Success)
            {
                // Update acts on the record the file is currently positioned on, so a successful
                // get or lock on that record must come first. On failure commonObject keeps its
                // buffer.
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return this._btrStatus;
        }

        /// <summary>
        /// Save method for the business class to use.
        /// Attempt to save changes to db.
        /// If result was update continue on.
        /// If result was insert then lock the record after save.
        /// If an error has occurred while InsertRecord is called, the record is still in edit mode.
        /// There is no need to call DeleteLocked as the record has not yet been inserted.
        /// 200 = SingleRecordLock, 400 = MultipleRecordLock.
        /// </summary>
        /// <param name="commonObject">PcrVL common object.</param>
        /// <param name="keyNumber">Key that the record will be sorted by.</param>
        /// <param name="lockType">Type of locking for the save methods.</param>
        /// <returns>Returns the status of the save operation.</returns>
        private BtrStatus Save(
            PcrVL commonObject,
            short keyNumber = 0,
            BtrOpCode lockType = BtrOpCode.LockNone)
        {
            // Check for invalid parameters
            if ((lockType != BtrOpCode.LockNone)
                && (lockType != BtrOpCode.SingleRecordLock)
                && (lockType != BtrOpCode.MultipleRecordLock))
            {
                // Only LockNone, SingleRecordLock and MultipleRecordLock are accepted, and the
                // check runs before the record buffer or the file is touched.
                throw new ArgumentOutOfRangeException("lockType");
            }

            // Copy buffer into Datfile object
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Check if the last operation succeeded
            if (this._btrStatus == BtrStatus.Success)
            {
                // Update the record
                this._btrStatus = this._datFile.UpdateRecord(ConstDat.KeyNegativeOne);
            }
            else
            {
                // Persist the record
                this._btrStatus = this._datFile.InsertRecord();

                // Check for success and lock the record
                if (this._btrStatus == BtrStatus.Success)
                {
                    // Check for lock request params
                    switch (lockType)
                    {
                        // Reached only after a successful insert; the update path never takes a
                        // lock.
                        case BtrOpCode.SingleRecordLock:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultipleRecordLock:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default:
                            break;
                    }
                }
            }
            // After a successful insert with a lock requested, this is the lock's status, not the
            // insert's, because the lock call overwrites _btrStatus. A RecordLockedException from
            // the lock leaves this method with the record already inserted.
            return this._btrStatus;
        }
        #endregion Public Save Record Methods

        #region Public Lock Methods

        /// <summary>
        /// Full table + record lock.
        /// </summary>
        /// <param name="commonObject">PcrVL common object.</param>
        /// <param name="keyNumber">Key that the record will be sorted by.</param>
        /// <returns>If successful returns true else returns false.</returns>
        public bool LockMultiRecord(
            ref PcrVL commonObject,
            short keyNumber)
        {
            // Copy buffer into Datfile object
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Retrieve the specified record with lock
            this._btrStatus = this._datFile.LockMultiRecord(keyNumber);

            // Copy the buffer
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            // Show user record is locked
            if (this.RecordWasLocked == true)
            {
                // Raise RecordLockedException
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", String.Empty, String.Empty, 0);
            }

            // A locked record or file throws RecordLockedException instead of returning false;
            // other failures return false. The buffer is copied back before the check, so
            // commonObject holds whatever the file returned even when the exception is thrown.
            return (this._btrStatus == BtrStatus.Success);
        }

        /// <summary>
        /// Single rec lock.
        /// </summary>
        /// <param name="commonObject">PcrVL common object.</param>
        /// <param name="keyNumber">Key that the record will be sorted by.</param>
        /// <returns>If successful returns true else returns false.</returns>
        public bool LockSingleRecord(
            ref PcrVL commonObject,
            short keyNumber)
        {
            // Copy buffer into Datfile object
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Retrieve the specified record with lock
            this._btrStatus = this._datFile.LockSingleRecord(keyNumber);

            // Copy the buffer
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;

            // Show user record is locked
            if (this.RecordWasLocked == true)
            {
                // Raise RecordLockedException
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", String.Empty, String.Empty, 0);
            }

            // Same rules as LockMultiRecord: a locked record throws, other failures return false,
            // and commonObject holds the returned buffer in both cases.
            return (this._btrStatus == BtrStatus.Success);
        }
        #endregion Public Lock Methods
    }
}
