using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access for the court dates file. Every operation stores its result in _btrStatus, and
    /// Save reads that stored status to choose between update and insert, so the order of calls on
    /// one instance matters.
    /// </summary>
    public class CrtDatesDALC : _BaseDALC
    {
        #region - constructors -

        public CrtDatesDALC()
        {
        }

        /// <summary>
        ///   Opens the specified file.
        /// </summary>
        /// <param name = "datFileName">Name of the DAT file to be opened</param>
        /// <param name = "userId">The username of the operator performing this function.</param>
        /// <param name = "enableTimestamp">If set to true, the CALLPROC details will be tracked on the Dat file.</param>
        /// <param name = "accessMode">The access mode.</param>
        /// <param name = "cacheTimeout">Length of time in minutes Btrieve data cache is valid</param>
        /// <exception cref = "FileNotFoundException">Thrown if file cannot be found</exception>
        /// <exception cref = "IOException">Thrown if open failed</exception>
        public CrtDatesDALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // The open status is checked here so that a constructed instance always has an open
            // file. A missing file and any other failure are reported with different exception
            // types.
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);
            switch (this._btrStatus)
            {
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    // Any status other than success or file-not-found lands here, and the status
                    // name goes into the message for diagnosis.
                    throw new IOException(string.Concat("Unable to open file '", datFileName, "'.  LastStatus = '", this._btrStatus.ToString(), "'"));
            }
        }

        #endregion

        #region - database actions -

        /// <summary>
        ///   Opens the database file.
        /// </summary>
        /// <param name = "datFileName">Name of the DAT file to be opened</param>
        /// <param name = "userId">The user id.</param>
        /// <param name = "accessMode">The access mode.</param>
        /// <param name = "cacheTimeout">Length of time in minutes Btrieve data cache is valid</param>
        /// <param name = "enableTimestamp">if set to <c>true</c> [enable timestamp].</param>
        /// <returns>BtrStatus Return code from file open operation</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is kept in _btrStatus as well as returned, because later calls such as
            // Save read it.
            this._btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 64, 72, 76, -1, 83, 91, 95, -1);
            return this._btrStatus;
        }

        #endregion

        #region - common actions -

        /// <summary>
        ///   Check if a row exists in the DAT file that matches the key values provided
        /// </summary>
        public bool Exists(ref CrtDates commonObject, short keyNumber = 0)
        {
            // Exists is a GetEqual. On a hit it replaces the caller's object with the stored
            // record. On a miss it clears the object. Either way the file position moves.
            return this.Get(ref commonObject, keyNumber);
        }

        public bool Get(ref CrtDates commonObject, short keyNumber = 0)
        {
            if (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Success)
                return true;
            return false;
        }

        /// <summary>
        ///   Get record with the specified parameters
        /// </summary>
        /// <param name = "commonObject">The common object containing the key values to find.</param>
        /// <param name = "keyNumber">Btrieve key to use to search.</param>
        /// <returns>BtrStatus btrieve status</returns>
        public BtrStatus GetEqual(ref CrtDates commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///   Retrieves the first record in the DAT file
        /// </summary>
        /// <param name = "commonObject">The common object for returning the data.</param>
        /// <param name = "keyNumber">Btrieve key to use to search.</param>
        /// <returns>BtrStatus btrieve status</returns>
        public BtrStatus GetFirst(ref CrtDates commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        ///   Retrieves the first record greater than the key values provided
        /// </summary>
        /// <param name = "commonObject">The common object for returning the data.</param>
        /// <param name = "keyNumber">Btrieve key to use to search.</param>
        /// <returns>BtrStatus btrieve status</returns>
        public BtrStatus GetGreater(ref CrtDates commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        ///   Get record with the specified parameters
        /// </summary>
        /// <param name = "commonObject">The common object containing the key values to find.</param>
        /// <param name = "keyNumber">Btrieve key to use to search.</param>
        /// <returns>BtrStatus btrieve status</returns>
        public BtrStatus GetGreaterOrEqual(ref CrtDates commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///   Retrieves the last record in the DAT file
        /// </summary>
        /// <param name = "commonObject">The common object for returning the data.</param>
        /// <param name = "keyNumber">Btrieve key to use to search.</param>
        /// <returns>BtrStatus btrieve status</returns>
        public BtrStatus GetLast(ref CrtDates commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        ///   Retrieves the first record less than the key values provided
        /// </summary>
        /// <param name = "commonObject">The common object for returning the data.</param>
        /// <param name = "keyNumber">Btrieve key to use to search.</param>
        /// <returns>BtrStatus btrieve status</returns>
        public BtrStatus GetLess(ref CrtDates commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        ///   Get record with the specified parameters
        /// </summary>
        /// <param name = "commonObject">The common object containing the key values to find.</param>
        /// <param name = "keyNumber">Btrieve key to use to search.</param>
        /// <returns>BtrStatus btrieve status</returns>
        public BtrStatus GetLessOrEqual(ref CrtDates commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        ///   Gets the records matching the selected parameters.
        /// </summary>
        /// <param name = "commonObject">Common object containing the search parameters</param>
        /// <param name = "keyNumber">Key to use in the search.</param>
        /// <returns>List of common objects. Each one a record matching the query</returns>
        public List<CrtDates> GetList(CrtDates commonObject, short keyNumber)
        {
            // A keyNumber of -1 lists every record in key 0 order and ignores commonObject, which
            // may then be null. Values below -1 are rejected here. Values above 2 only fail inside
            // the loop, so if the first read finds nothing, an empty list comes back without an
            // exception.
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            var objectList = new List<CrtDates>();
            var isValidRecord = true;

            if (keyNumber == -1)
            {
                this._btrStatus = this._datFile.GetFirst(0);
            }
            else
            {
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");
                // The search values are placed in the record buffer so that GetGreaterOrEqual
                // starts at the first record whose key is at or after them.
                this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
                this._btrStatus = this._datFile.GetGreaterOrEqual(keyNumber);
            }

            // The scan stops at the end of the file, at any non-success status, or at the first
            // record whose fields no longer match. Matching records must therefore lie next to
            // each other in the order of the chosen key. A non-matching record ends the list
            // rather than being skipped.
            while (this._btrStatus == BtrStatus.Success && isValidRecord)
            {
                using (var validData = new CrtDates { tRecBuffer = this._datFile.Record.ValueRaw })
                {
                    switch (keyNumber)
                    {
                        case -1:
                            objectList.Add(this.GetRecordData());
                            break;
                        case 0:
                            // Fields are compared after trimming and upper-casing, so "ab "
                            // matches "AB".
                            if (validData.CourtDateID.Trim().ToUpper() == commonObject.CourtDateID.Trim().ToUpper())
                            {
                                objectList.Add(this.GetRecordData());
                            }
                            else
                            {
                                isValidRecord = false;
                            }
                            break;
                        case 1:
                            if (validData.CourtCode.Trim().ToUpper() == commonObject.CourtCode.Trim().ToUpper())
                            {
                                // A blank CourtDate in the search object acts as a wildcard, and
                                // every record for the court code is returned. When a date is
                                // given, the first record with a different date ends the scan.
                                if (validData.CourtDate.Trim().ToUpper() != commonObject.CourtDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CourtDate.Trim()))
                                {
                                    isValidRecord = false;
                                }
                                else
                                {
                                    objectList.Add(this.GetRecordData());
                                }
                            }
                            else
                            {
                                isValidRecord = false;
                            }
                            break;
                        case 2:
                            if (validData.ModifiedDate.Trim().ToUpper() == commonObject.ModifiedDate.Trim().ToUpper())
                            {
                                // Same rule as key 1. A blank ModifiedTime returns every record
                                // for the ModifiedDate, and a given time ends the scan at the
                                // first record with a different time.
                                if (validData.ModifiedTime.Trim().ToUpper() != commonObject.ModifiedTime.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ModifiedTime.Trim()))
                                {
                                    isValidRecord = false;
                                }
                                else
                                {
                                    objectList.Add(this.GetRecordData());
                                }
                            }
                            else
                            {
                                isValidRecord = false;
                            }
                            break;
                        default:
                            // Reached only once a record has been read, so an unknown key number
                            // against an empty result never throws.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }
                // Key 0 is used for navigation when listing everything, since -1 is not a key
                // number for the file.
                if (keyNumber == -1)
                {
                    this._btrStatus = this._datFile.GetNext(0);
                }
                else
                {
                    this._btrStatus = this._datFile.GetNext(keyNumber);
                }
            }
            return objectList;
        }

        /// <summary>
        ///   Retrieves the next record in the DAT file
        /// </summary>
        /// <param name = "commonObject">The common object for returning the data.</param>
        /// <param name = "keyNumber">Btrieve key to use to search.</param>
        /// <returns>BtrStatus btrieve status</returns>
        public BtrStatus GetNext(ref CrtDates commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        ///   Retrieves the previous record in the DAT file
        /// </summary>
        /// <param name = "commonObject">The common object for returning the data.</param>
        /// <param name = "keyNumber">Btrieve key to use to search.</param>
        /// <returns>BtrStatus btrieve status</returns>
        public BtrStatus GetPrevious(ref CrtDates commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        ///   Fetches a record from the DAT file using the previously set bookmark as a reference.
        /// </summary>
        /// <param name = "commonObject">The record data to be returned</param>
        /// <returns>BtrStatus btrieve status</returns>
        public BtrStatus GoToBookMark(ref CrtDates commonObject)
        {
            // GetDirect returns to the saved position using the key that was current when the
            // bookmark was set. Without a bookmark the call reports InvalidPosition and leaves
            // commonObject untouched.
            if (this._datFile.BookmarkIsSet)
            {
                this._btrStatus = this._datFile.GetDirect(this._datFile.Bookmark, this._datFile.BookmarkKey);
                if (this._btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
                }
                else
                {
                    // Cleared on failure so the caller does not mistake stale data for the
                    // bookmarked record.
                    commonObject.tClearRec();
                }
                return this._btrStatus;
            }
            this._btrStatus = BtrStatus.InvalidPosition;
            return this._btrStatus;
        }

        public BtrStatus StepFirst(ref CrtDates commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        public BtrStatus StepLast(ref CrtDates commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        public BtrStatus StepNext(ref CrtDates commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        public BtrStatus StepPrevious(ref CrtDates commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        ///   Gets the record data from the current DAT file record.
        /// </summary>
        /// <returns>Common Object with the Dat record data in it</returns>
        private CrtDates GetRecordData()
        {
            // Reads whatever record the file is currently positioned on, so the file must be
            // positioned before this is called.
            var workingObject = new CrtDates { tRecBuffer = this._datFile.Record.ValueRaw };
            return workingObject;
        }

        /// <summary>
        ///   Executes the btrieve get operation based on the operation specified.
        /// </summary>
        /// <param name = "operation">The operation to perform (ie GetEqual, GetFirst, GetLast etc)</param>
        /// <param name = "commonObject">The record buffer containing the record data.</param>
        /// <param name = "keyNumber">ID of key to use in the btrieve search.</param>
        /// <returns>The btrieve status after the operation has completed</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref CrtDates commonObject, short keyNumber = 0)
        {
            // The caller's buffer is loaded first because the keyed Get operations take their
            // search values from it. The Step operations move by physical position and take no key
            // number.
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
            // On failure the object is cleared, so callers must check the returned status rather
            // than the buffer contents.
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
        ///   Deletes the row in the DAT file that matches the key values provided
        /// </summary>
        /// <param name = "commonObject">The common object containing the key values to find.</param>
        /// <param name = "keyNumber">Btrieve key to use to search.</param>
        /// <returns>True if successful otherwise false</returns>
        public bool Delete(CrtDates commonObject, short keyNumber = 0)
        {
            // Exists leaves the file positioned on the record matching the key, and DeleteLast
            // follows it directly. Another file call placed between the two would change which
            // record is current. The lookup also overwrites or clears the caller's object.
            if (this.Exists(ref commonObject, keyNumber))
            {
                this._btrStatus = this.DeleteLast();
                return this._btrStatus == BtrStatus.Success;
            }
            return false;
        }

        /// <summary>
        ///   Insert a record into the dat file
        /// </summary>
        /// <param name = "commonObject">The common object to save to the DAT File</param>
        /// <returns>BtrStatus btrieve status</returns>
        public BtrStatus Insert(ref CrtDates commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.InsertRecord();
            if (this._btrStatus == BtrStatus.Success)
            {
                // On a failed insert the caller's object keeps the values it was given.
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return this._btrStatus;
        }

        /// <summary>
        ///   Inserts or updates the specified common object.
        /// </summary>
        /// <param name = "commonObject">The common object.</param>
        /// <param name = "keyNumber">The key number.</param>
        /// <returns>True if successful otherwise false</returns>
        public bool InsertOrUpdate(CrtDates commonObject, short keyNumber = 0)
        {
            // The copy is taken before Exists runs because Exists does a GetEqual through the same
            // object. That overwrites commonObject with the stored record on a hit and clears it
            // on a miss. Update and Insert are then given the copy, which still holds the caller's
            // values.
            var workingObject = new CrtDates();
            workingObject.tRecBuffer = commonObject.tRecBuffer;
            if (this.Exists(ref commonObject, keyNumber))
            {
                return (this.Update(ref workingObject) == BtrStatus.Success);
            }
            else
            {
                return (this.Insert(ref workingObject) == BtrStatus.Success);
            }
        }

        /// <summary>
        ///   Save and Lock record data using multi record locking
        /// </summary>
        /// <param name = "commonObject">The record data to execute this operation on.</param>
        /// <param name = "keyNumber">Name of the key to use for this operation. Only required if doing an update</param>
        /// <returns>
        ///   Btrieve Status code.
        /// </returns>
        public BtrStatus SaveAndLockMulti(CrtDates commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.LockMulti);
        }

        /// <summary>
        ///   Save and Lock record data using single record locking
        /// </summary>
        /// <param name = "commonObject">The record data to execute this operation on.</param>
        /// <param name = "keyNumber">Name of the key to use for this operation. Only required if doing an update</param>
        /// <returns>
        ///   Btrieve Status code.
        /// </returns>
        public BtrStatus SaveAndLockSingle(CrtDates commonObject, short keyNumber = 0)
        {
            return this.Save(commonObject, keyNumber, BtrOpCode.LockSingle);
        }

        /// <summary>
        ///   Updates a record in the DAT file
        /// </summary>
        /// <param name = "commonObject">Common Object with the record data to be updated in it.</param>
        /// <returns>BtrStatus btrieve status</returns>
        public BtrStatus Update(ref CrtDates commonObject)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // An update acts on the record the file is currently positioned on. Retrieve the
            // record first, for example with GetEqual, before calling this.
            this._btrStatus = this._datFile.UpdateRecord(-1);
            if (this._btrStatus == BtrStatus.Success)
            {
                // On success the buffer is read back into the caller's object, so it reflects what
                // the file holds after the write.
                commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            }
            return this._btrStatus;
        }

        /// <summary>
        ///   Save and optionally lock record data
        /// </summary>
        /// <param name = "commonObject">The record data.</param>
        /// <param name = "keyNumber">Name of the key.</param>
        /// <param name = "lockType">Type of the lock.</param>
        /// <returns>Btrieve Status code.</returns>
        private BtrStatus Save(CrtDates commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.None)
        {
            // Only no lock, single lock or multi lock are accepted. Any other op code is rejected
            // before the file is touched.
            if (lockType != BtrOpCode.None && lockType != BtrOpCode.LockSingle && lockType != BtrOpCode.LockMulti)
                throw new ArgumentOutOfRangeException("lockType");
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Save decides update or insert from the status left by the previous call on this
            // instance, not from a fresh lookup. To update a record, read it successfully just
            // before calling Save. After a failed read, or on a fresh instance whose open failed,
            // Save inserts.
            if (this._btrStatus == BtrStatus.Success)
            {
                this._btrStatus = this._datFile.UpdateRecord(-1);
            }
            else
            {
                // The lock is taken only after a successful insert. An update path returns without
                // locking, whatever lockType was passed.
                this._btrStatus = this._datFile.InsertRecord();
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
        /// <returns>True if successful otherwise false</returns>
        /// <exception cref="RecordLockedException">Thrown if record is locked</exception>
        public bool LockMultiRecord(ref CrtDates commonObject, short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so a failed lock still overwrites the
            // caller's object with the current buffer.
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            // A record already in use raises RecordLockedException. Any other failure just returns
            // false.
            if (this.RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            return (this._btrStatus == BtrStatus.Success);
        }

        /// <summary>
        /// Locks the single record.
        /// </summary>
        /// <param name="commonObject">The common object.</param>
        /// <param name="keyNumber">The key number.</param>
        /// <returns>
        /// True if successful otherwise false
        /// </returns>
        /// <exception cref="RecordLockedException">Thrown if record is locked</exception>
        public bool LockSingleRecord(ref CrtDates commonObject, short keyNumber)
        {
            this._datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = this._datFile.LockSingleRecord(keyNumber);
            // The buffer is copied back whatever the status, so a failed lock still overwrites the
            // caller's object with the current buffer.
            commonObject.tRecBuffer = this._datFile.Record.ValueRaw;
            // A record already in use raises RecordLockedException. Any other failure just returns
            // false.
            if (this.RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            return (this._btrStatus == BtrStatus.Success);
        }
        #endregion
    }
}
