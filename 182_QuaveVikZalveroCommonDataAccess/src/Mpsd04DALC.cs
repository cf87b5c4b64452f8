#region Using
using System;
using System.Collections.Generic;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;
#endregion

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// This class performs all database access required to save and retrieve 
    ///   the schedule data for mpDate and mpLocation to INTIME.DAT.
    /// 
    /// Key Numbers
    ///     0 = Troop + Barracks + ForMonth + ForYear
    ///     1 = ForYear + ForMonth
    /// </summary>
    public class Mpsd04DALC : _BaseDALC
    {
        /// <summary>
        /// Creates an instance of Mpsd04DALC and sets values for 'this' instance.
        /// </summary>
        public Mpsd04DALC()
            : base()
        {
        }
        
        /// <summary>
        /// Overload for Mpsd04DALC constructor that both creates an 
        /// instance of Mpsd04DALC and opens a Btrieve file.
        /// </summary>
        /// <param name="datFileName">Full path and name of the DAT file to open.</param>
        /// <param name="accessMode">Indicates how to access the file.</param>
        /// <param name="cacheTimeout">The number of minutes to wait before doing a system check
        ///     to see if a file needs to be re-opened (Default is -1, or check every time..).</param>
        /// <param name="enableTimestamp">Indicates whether or not to store a TIMESTAMP 
        ///     in the current record in subsequent inserts/updates.</param>
        /// <param name="userId">Updates this DALC's tUser field and uses this if <paramref name="enableTimestamp"/> is set to true for the transaction to/from the DAT file.</param>
        /// <param name="systemId">The ID for the system that is calling this instance of dsDALC.  Used if <paramref name="enableTimestamp"/> is set to true for the transaction to/from the DAT file.</param> 
        public Mpsd04DALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            this.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // Only a successful open yields a usable instance. A missing file and any other status
            // raise different exceptions, so callers can tell them apart.
            switch (_btrStatus)
            { 
                case BtrStatus.Success:
                    break;
                case BtrStatus.FileNotFound:
                    throw new System.IO.FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new System.IO.IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        /// <summary>
        /// Opens the specified DAT file.
        /// </summary>
        /// <param name="datFileName">Full path and name of the DAT file to open.</param>
        /// <param name="accessMode">Indicates how to access the file.</param>
        /// <param name="cacheTimeout">The number of minutes to wait before doing a system check
        ///     to see if a file needs to be re-opened.</param>
        /// <param name="enableTimestamp">Indicates whether or not to store a TIMESTAMP in subsequent inserts/updates.</param>
        /// <param name="userId">The user ID used for the timestamp.</param>
        /// <param name="systemId">The system ID used for the timestamp.</param>
        /// <returns>The last known status of the underlying file after opening.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // The status is kept in _btrStatus as well as returned, and Save later reads it to
            // choose between update and insert.
            _btrStatus = base.OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 
                            -1, -1, -1, -1, -1, -1, -1, -1);
            return this._btrStatus;
        }


        #region Retrieval methods
        /// <summary>
        /// Checks to see if the datauthority record specified in supplied commonObject exists.<para />
        /// 
        /// Assumed to use Key 0.
        /// </summary>
        /// <param name="commonObject">The dataset containing the unique identity of the record to find.</param>
        /// <remarks>
        /// Calls {@link #Get(Mpsd04, short)} with the supplied KeyNumber.
        /// </remarks>
        /// <returns>
        /// True if the datauthority record was found in the DAT file.
        /// False if the datauthority record was not found in the DAT file.
        /// </returns>
        public bool Exists(ref Mpsd04 commonObject, short keyNumber = 0)
        {
            // Exists is not read-only. It replaces commonObject with the stored record or clears
            // it, and it moves the file position that later Save, Update and Delete calls depend
            // on.
            return this.Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first datauthority record available from the DAT file, query's database to find
        /// the specified record using GetEqual, then retrieve response from GetCurrentRecord method.<para />
        /// 
        /// Assumed to use Key 0, or the key with FOR_YEAR and FOR_MONTH in the first two segments.
        /// </summary>
        /// <remarks>
        /// Calls {@link #GetEqual(Mpsd04, short)} with the supplied KeyNumber.
        /// </remarks>
        /// <param name="commonObject">A dataset to return the data into, will contain a notfound or empty record on error.</param> 
        /// <returns>
        /// True if the datauthority record was found.
        /// False if the datauthority record was not found.
        /// </returns>
        /// <seealso cref="#Get(ref Mpsd04, short)"/>
        /// <seealso cref="#GetEqual(ref Mpsd04, short)"/>
        public bool Get(ref Mpsd04 commonObject, short keyNumber = 0)
        {
            // Every non-success status, whether not found, locked or an I/O error, reports as
            // false here. Use GetEqual when the cause matters.
            return (this.GetEqual(ref commonObject, keyNumber) == BtrStatus.Success);
        }
        #endregion //Retrieval methods

        #region GetEqual methods
        /// <summary>
        /// Gets first record from table where the specified Key 0 matches the set values..<para />
        /// 
        /// Query DB for a specific record, using the key values in commonObject to find the record.  
        /// Returns the found record as it looks in the database.  If there are any errors during the read,
        /// the Notfound object will be returned and the response message could give more details.<para />
        /// 
        /// Uses Key 0.
        /// </summary>
        /// <param name="commonObject">A Mpsd04 instance, identifying information will contain the search parameters,
        /// and contain the result returned from the DAT read.  Returned values will be blank on error.</param>
        /// <returns>GetEqualMpsd04 returns the last known status of the underlying org at the conclusion of the method.</returns>
        public BtrStatus GetEqual(ref Mpsd04 commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }
        #endregion //GetEqual methods

        #region Additional Btrieve key retrieval methods
        /// <summary>
        /// Gets first datauthority record, according to key number specified..
        /// </summary>
        /// <param name="keyNumber">The indexed key number to retrieve</param>
        /// <param name="commonObject">The dataset to return the record into.</param>
        /// <returns>The last known status of the underlying org after the call completes</returns>
        public BtrStatus GetFirst(ref Mpsd04 commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the datauthority record with a key greater than the supplied one, according to key number specified..
        /// </summary>
        /// <param name="keyNumber">The indexed key number to retrieve</param>
        /// <param name="commonObject">The dataset to return the record into.</param>
        /// <returns>The last known status of the underlying org after the call completes</returns>
        public BtrStatus GetGreater(ref Mpsd04 commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the datauthority record with a key greater than or equal to the supplied one, according to key number specified..
        /// </summary>
        /// <param name="keyNumber">The indexed key number to retrieve</param>
        /// <param name="commonObject">The dataset to return the record into.</param>
        /// <returns>The last known status of the underlying org after the call completes</returns>
        public BtrStatus GetGreaterOrEqual(ref Mpsd04 commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets last datauthority record, according to key number specified..
        /// </summary>
        /// <param name="keyNumber">The indexed key number to retrieve</param>
        /// <param name="commonObject">The dataset to return the record into.</param>
        /// <returns>The last known status of the underlying org after the call completes</returns>
        public BtrStatus GetLast(ref Mpsd04 commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the datauthority record with a key less than the supplied one, according to key number specified..
        /// </summary>
        /// <param name="keyNumber">The indexed key number to retrieve</param>
        /// <param name="commonObject">The dataset to return the record into.</param>
        /// <returns>The last known status of the underlying org after the call completes</returns>
        public BtrStatus GetLess(ref Mpsd04 commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the datauthority record with a key less than or equal to the supplied one, according to key number specified..
        /// </summary>
        /// <param name="keyNumber">The indexed key number to retrieve</param>
        /// <param name="commonObject">The dataset to return the record into.</param>
        /// <returns>The last known status of the underlying org after the call completes</returns>
        public BtrStatus GetLessOrEqual(ref Mpsd04 commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }
        #endregion //Additional Btrieve key retrieval methods

        #region GetList methods
        /// <summary>
        /// Search the database for all records that have values in
        /// the supplied commonObject match the values extracted from
        /// the Database using the GetGreaterOrEqual method.  To 
        /// capture scenarios where the key would be similar for the 
        /// beginning of a couple of records, additional checks are 
        /// instituted to filter the result set properly.<para />
        /// 
        /// Assumed to use Key 0 and/or 1, may also use key -1 to return all records if passed.
        /// </summary>
        /// <param name="commonObject">A record containing the values that will be the tool by which the results are determined.</param>
        /// <param name="keyNumber">The index key number to be used for the search..</param>
        /// <returns>Returns a collection of datauthority records that belong to the agency specified in the 
        /// "commonObject" parameter.</returns>
        public List<Mpsd04> GetList(Mpsd04 commonObject, short keyNumber)
        {
            // Keys below -1 are rejected up front. Keys above 1 are rejected inside the loop.
            if (keyNumber < -1)
            {
                throw new ArgumentOutOfRangeException("keyNumber");
            }

            bool keepRecord;
            List<Mpsd04> recordCollection = new List<Mpsd04>();

            keepRecord = true;
            // Key -1 lists every record in key 0 order. commonObject is not read and may be null.
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else if (commonObject == null)
            {
                throw new ArgumentNullException("commonObject");
            }
            else
            {
                // GetGreaterOrEqual takes its key values from the record buffer, so the search
                // record must be loaded before the call.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // Each pass reads the next record before checking keepRecord. The _btrStatus left
            // after return therefore reflects one read past the last record kept, or EndOfFile.
            while (_btrStatus == BtrStatus.Success)
            {
                using (Mpsd04 currentRecord = new Mpsd04())
                {
                    currentRecord.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            recordCollection.Add(this.GetRecordData());
                            break; //keyNumber == -1;
                        case 0:
                            #region Record filtering
                            // Key 0 starts with Troop, so once a record's troop differs from the
                            // search troop the scan has passed every candidate and stops.
                            if (currentRecord.Troop.Trim().ToUpper() == commonObject.Troop.Trim().ToUpper())
                            {
                                // A blank Barracks, ForYear, ForMonth or Unit in the search record
                                // acts as a wildcard. A non-blank value that differs ends the
                                // whole scan rather than skipping one record. The comparison
                                // ignores padding and case, so "b " matches "B".
                                if (currentRecord.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Barracks.Trim()))
                                {
                                    keepRecord = false;
                                    // This break leaves only the switch. The loop itself stops at
                                    // the keepRecord check after the next read.
                                    break;
                                }

                                if (currentRecord.ForYear.Trim().ToUpper() != commonObject.ForYear.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ForYear.Trim()))
                                {
                                    keepRecord = false;
                                    break;
                                }

                                if (currentRecord.ForMonth.Trim().ToUpper() != commonObject.ForMonth.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ForMonth.Trim()))
                                {
                                    keepRecord = false;
                                    break;
                                }

                                // Unit is not part of key 0, so this check filters on a field
                                // outside the key order.
                                if (currentRecord.Unit.Trim().ToUpper() != commonObject.Unit.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Unit.Trim()))
                                {
                                    keepRecord = false;
                                    break;
                                }

                                recordCollection.Add(this.GetRecordData());
                            }
                            else
                            {
                                keepRecord = false;
                            }
                            #endregion //Record filtering
                            break; //keyNumber == 0;
                        case 1:
                            #region Record filtering
                            // Key 1 starts with ForYear, so the year must match exactly. A blank
                            // search year therefore matches only records whose year is blank.
                            if (currentRecord.ForYear.Trim().ToUpper() == commonObject.ForYear.Trim().ToUpper())
                            {
                                if (currentRecord.ForMonth.Trim().ToUpper() != commonObject.ForMonth.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.ForMonth.Trim()))
                                {
                                    keepRecord = false;
                                    break;
                                }

                                recordCollection.Add(this.GetRecordData());
                            }
                            else
                            {
                                keepRecord = false;
                            }
                            #endregion //Record filtering
                            break; //keyNumber == 1;
                        default:
                            // A key above 1 throws only once a record has been read. If the first
                            // read fails, an empty list comes back instead.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                //Handle this specific operation for key -1: GetAll
                if (keyNumber == -1)
                {
                    // Key -1 is not a real index, so the listing continues on key 0, matching the
                    // GetFirst(0) that started it.
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }

                // Checked after the read, so a mismatch still costs one extra GetNext before the
                // loop ends.
                if (!keepRecord) { break; }
            }

            return recordCollection;
        }
        #endregion //GetList methods

        #region Additional Btrieve retrieval methods
        /// <summary>
        /// Gets next datauthority, according to key number specified..
        /// </summary>
        /// <param name="keyNumber">The indexed key number to retrieve</param>
        /// <param name="commonObject">The dataset to return the record into.</param>
        /// <returns>The last known status of the underlying org after the call completes</returns>
        public BtrStatus GetNext(ref Mpsd04 commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets previous datauthority, according to key number specified..
        /// </summary>
        /// <param name="keyNumber">The indexed key number to retrieve</param>
        /// <param name="commonObject">The dataset to return the record into.</param>
        /// <returns>The last known status of the underlying org after the call completes</returns>
        public BtrStatus GetPrevious(ref Mpsd04 commonObject, short keyNumber = 0)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Goes to a bookmark(ed) record in a datauthority DAT file.
        /// </summary>
        /// <returns>The bookmark(ed) record</returns>
        /// <param name="commonObject">The object to return the data into.</param>
        public BtrStatus GoToBookMark(ref Mpsd04 commonObject)
        {
            // Without a bookmark, commonObject is returned untouched rather than cleared.
            if (_datFile.BookmarkIsSet)
            {
                this._btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (this._btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // This matches the Get operations: a failed direct read clears the caller's
                    // object.
                    commonObject.tClearRec();
                }

                return this._btrStatus;
            }
            else
            {
                this._btrStatus = BtrStatus.BookmarkNotSet;
                return this._btrStatus;
            }
        }
        #endregion //Additional Btrieve retrieval methods

        #region Additional Btrieve step methods
        /// <summary>
        /// Gets first datauthority record from table..<para />
        /// </summary>
        /// <returns>The last known status of the underlying org after the call completes</returns>
        public BtrStatus StepFirst(ref Mpsd04 commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Gets last datauthority record from table..<para />
        /// </summary>
        /// <returns>The last known status of the underlying org after the call completes</returns>
        public BtrStatus StepLast(ref Mpsd04 commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Gets next datauthority record from table..<para />
        /// </summary>
        /// <returns>The last known status of the underlying org after the call completes</returns>
        public BtrStatus StepNext(ref Mpsd04 commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Gets previous datauthority record from table..<para />
        /// </summary>
        /// <returns>The last known status of the underlying org after the call completes</returns>
        public BtrStatus StepPrevious(ref Mpsd04 commonObject)
        {
            return this.ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }
        #endregion //Additional Btrieve step methods

        /// <summary>
        /// Retrieves data from the underlying DAT file's current Data record and puts it into its equivalent variables in the dataset.
        /// </summary>
        /// <returns>Mpsd04 instance of data from DAT file.</returns>
        private Mpsd04 GetRecordData()
        {
            Mpsd04 returnRecord = new Mpsd04();
            returnRecord.tRecBuffer = _datFile.Record.ValueRaw;
            return returnRecord;
        }

        /// <summary>
        /// A helper method to execute retrieval methods, will update the supplied commonObject's tRecBuffer property with the values from the database.
        /// </summary>
        /// <param name="operation">Btrieve operation code corresponding to the retrieval method to attempt.</param>
        /// <param name="commonObject">Common object for reading and writing data to the file.</param>
        /// <param name="keyNumber">The key to use in the retrieval method.</param>
        /// <returns>Last known status of the underlying database following retrieval attempt.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Mpsd04 commonObject, short keyNumber = 0)
        {
            // The caller's buffer must be loaded before the call, because the Get operations read
            // their key values from it. For example, GetEqual on key 0 uses Troop, Barracks,
            // ForMonth and ForYear.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
            {
                case BtrOpCode.GetEqual:
                    this._btrStatus = _datFile.GetEqual(keyNumber);
                    break;
                case BtrOpCode.GetFirst:
                    this._btrStatus = _datFile.GetFirst(keyNumber);
                    break;
                case BtrOpCode.GetGreater:
                    this._btrStatus = _datFile.GetGreater(keyNumber);
                    break;
                case BtrOpCode.GetGreaterOrEqual:
                    this._btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetLast:
                    this._btrStatus = _datFile.GetLast(keyNumber);
                    break;
                case BtrOpCode.GetLess:
                    this._btrStatus = _datFile.GetLess(keyNumber);
                    break;
                case BtrOpCode.GetLessOrEqual:
                    this._btrStatus = _datFile.GetLessOrEqual(keyNumber);
                    break;
                case BtrOpCode.GetNext:
                    this._btrStatus = _datFile.GetNext(keyNumber);
                    break;
                case BtrOpCode.GetPrevious:
                    this._btrStatus = _datFile.GetPrevious(keyNumber);
                    break;
                // Step operations walk records in physical order, so keyNumber is ignored.
                case BtrOpCode.StepFirst:
                    this._btrStatus = _datFile.StepFirst();
                    break;
                case BtrOpCode.StepLast:
                    this._btrStatus = _datFile.StepLast();
                    break;
                case BtrOpCode.StepNext:
                    this._btrStatus = _datFile.StepNext();
                    break;
                case BtrOpCode.StepPrevious:
                    this._btrStatus = _datFile.StepPrevious();
                    break;
                // An opcode not listed here leaves _btrStatus from the previous call, and the copy
                // or clear below follows that status.
                default:
                    break;
            }

            if (this._btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw; 
            }
            else
            {
                // On any failure, including EndOfFile, the caller's object is cleared, so its key
                // values are gone. Keep a copy if the search needs to be retried.
                commonObject.tClearRec();
            }

            return this._btrStatus;
        }

        #region Save methods
        /// <summary>
        /// Deletes the datauthority record identified by the supplied commonObject, if it exists.
        /// </summary>
        /// <param name="commonObject">The record to delete.</param>
        /// <param name="keyNumber">The key used to find the record.</param>
        /// <returns>True if the record was found and deleted, otherwise false.</returns>
        public bool Delete(Mpsd04 commonObject, short keyNumber = 0)
        {
            // Exists must run first. A successful GetEqual makes the matched record current, and
            // DeleteLast then acts on it. A record that is not found returns false without
            // deleting anything.
            if (this.Exists(ref commonObject, keyNumber))
            {
                this._btrStatus = this.DeleteLast();
                return (this._btrStatus == BtrStatus.Success);
            }

            return false;
        }

        /// <summary>
        /// Inserts the supplied record into the DAT file.
        /// </summary>
        /// <param name="commonObject">The record to insert, updated with the stored values on success.</param>
        /// <returns>The last known status of the underlying org after the call completes</returns>
        public BtrStatus Insert(ref Mpsd04 commonObject)
        {
            // Insert does not depend on the current position, unlike Update.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = _datFile.InsertRecord();

            if (this._btrStatus == BtrStatus.Success)
            {
                // On failure the caller's object keeps what it held, unlike the Get operations,
                // which clear it.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return this._btrStatus;
        }

        /// <summary>
        /// Updates the record if it already exists, otherwise inserts it.
        /// </summary>
        /// <param name="commonObject">The record to save.</param>
        /// <param name="keyNumber">The key used to find the record.</param>
        /// <returns>True if the record was saved, otherwise false.</returns>
        public bool InsertOrUpdate(Mpsd04 commonObject, short keyNumber = 0)
        {
            // Copy the caller's buffer first, because Exists overwrites commonObject with the
            // stored record on a match and clears it on a miss, which would lose the caller's
            // values.
            Mpsd04 saveRecord = new Mpsd04();
            saveRecord.tRecBuffer = commonObject.tRecBuffer;

            // On a match Exists leaves the file positioned on that record, and the Update below
            // writes to that position.
            if (this.Exists(ref commonObject, keyNumber))
            {
                return (this.Update(ref saveRecord) == BtrStatus.Success);
            }

            return (this.Insert(ref saveRecord) == BtrStatus.Success);
        }

        /// <summary>
        /// Saves the record and, when it was inserted, locks it with a multiple record lock.
        /// </summary>
        /// <param name="commonObject">The record to save.</param>
        /// <param name="keyNumber">The key used for locking.</param>
        /// <returns>The last known status of the underlying org after the call completes</returns>
        public BtrStatus SaveAndLockMulti(Mpsd04 commonObject, short keyNumber = 0)
        {
            // The lock is applied only when Save inserts. An update path returns without locking.
            return this.Save(commonObject, keyNumber, BtrOpCode.MultiNoWaitLock);
        }

        /// <summary>
        /// Saves the record and, when it was inserted, locks it with a single record lock.
        /// </summary>
        /// <param name="commonObject">The record to save.</param>
        /// <param name="keyNumber">The key used for locking.</param>
        /// <returns>The last known status of the underlying org after the call completes</returns>
        public BtrStatus SaveAndLockSingle(Mpsd04 commonObject, short keyNumber = 0)
        {
            // The lock is applied only when Save inserts. An update path returns without locking.
            return this.Save(commonObject, keyNumber, BtrOpCode.SingleNoWaitLock);
        }

        /// <summary>
        /// Updates the current record in the DAT file with the supplied record.
        /// </summary>
        /// <param name="commonObject">The record to update, updated with the stored values on success.</param>
        /// <returns>The last known status of the underlying org after the call completes</returns>
        public BtrStatus Update(ref Mpsd04 commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // This updates whatever record is current, so a successful Get or Lock of the same
            // record must come first.
            this._btrStatus = _datFile.UpdateRecord(-1);

            if (this._btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return this._btrStatus;
        }

        /// <summary>
        /// Updates the record if the last operation succeeded, otherwise inserts it and applies the requested lock.
        /// </summary>
        /// <param name="commonObject">The record to save.</param>
        /// <param name="keyNumber">The key used for locking.</param>
        /// <param name="lockType">The lock to apply after an insert.</param>
        /// <returns>The last known status of the underlying org after the call completes</returns>
        private BtrStatus Save(Mpsd04 commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NoLock)
        {
            // Only no lock and the two no-wait locks are accepted. Any other opcode is rejected
            // before the file is touched.
            if (lockType != BtrOpCode.NoLock && lockType != BtrOpCode.SingleNoWaitLock && lockType != BtrOpCode.MultiNoWaitLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // This branch depends on the status left by whatever this instance did last. A
            // preceding successful Get, Exists or Lock makes this an update of the positioned
            // record, and any failure makes it an insert. A fresh instance also carries Success
            // from the open.
            if (this._btrStatus == BtrStatus.Success)
            {
                // Only an inserted record gets a lock. An update leaves the lock state as the
                // caller found it.
                this._btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                this._btrStatus = _datFile.InsertRecord();

                if (this._btrStatus == BtrStatus.Success)
                {
                    // The lock is requested with the caller's buffer, found again by keyNumber.
                    // Its result is not checked here, so the returned status is the insert's. A
                    // RecordLockedException can still escape.
                    switch (lockType)
                    {
                        case BtrOpCode.SingleNoWaitLock:
                            this.LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.MultiNoWaitLock:
                            this.LockMultiRecord(ref commonObject, keyNumber);
                            break;
                        default:
                            break;
                    }
                }
            }

            return this._btrStatus;
        }
        #endregion //Save methods

        #region Lock methods
        /// <summary>
        /// Locks the record identified by the supplied commonObject with a multiple record lock.
        /// </summary>
        /// <param name="commonObject">The record to lock, updated with the values read.</param>
        /// <param name="keyNumber">The key used to find the record.</param>
        /// <returns>True if the lock succeeded, otherwise false.</returns>
        public bool LockMultiRecord(ref Mpsd04 commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, so on failure commonObject holds
            // whatever the file buffer contains.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record or file held elsewhere raises an exception instead of returning false, so
            // callers must catch RecordLockedException.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (this._btrStatus == BtrStatus.Success);
        }

        /// <summary>
        /// Locks the record identified by the supplied commonObject with a single record lock.
        /// </summary>
        /// <param name="commonObject">The record to lock, updated with the values read.</param>
        /// <param name="keyNumber">The key used to find the record.</param>
        /// <returns>True if the lock succeeded, otherwise false.</returns>
        public bool LockSingleRecord(ref Mpsd04 commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            this._btrStatus = _datFile.LockSingleRecord(keyNumber);
            // The buffer is copied back whatever the status, so on failure commonObject holds
            // whatever the file buffer contains.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record or file held elsewhere raises an exception instead of returning false, so
            // callers must catch RecordLockedException.
            if (this.RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);
            }

            return (this._btrStatus == BtrStatus.Success);
        }
        #endregion //Lock methods
    }
}
