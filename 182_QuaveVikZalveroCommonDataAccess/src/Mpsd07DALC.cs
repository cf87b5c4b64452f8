#region

using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

#endregion

namespace QuaveVik.Zalvero.Common.DataAccess
{
    ///<summary>
    ///The data access layer class for Mpsd07 objects.
    ///</summary>
    public class Mpsd07DALC : _BaseDALC
    {
        #region DAL Methods

        /// <summary>
        /// Initializes a new instance of the <see cref="Mpsd07DALC"/> class.
        /// </summary>
        public Mpsd07DALC()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Mpsd07DALC"/> class.
        /// </summary>
        /// <param name="datFileName">Name of the DAT file.</param>
        /// <param name="userId">The user id.</param>
        /// <param name="enableTimestamp">if set to <c>true</c> [enable timestamp].</param>
        /// <param name="accessMode">The access mode.</param>
        /// <param name="cacheTimeout">The cache timeout.</param>
        /// <param name="systemId">The system id.</param>
        /// <exception cref="FileNotFoundException"/>
        /// <exception cref="IOException"/>
        public Mpsd07DALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.ReadWrite, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // OpenFile leaves its result in _btrStatus, and only Ok yields a usable object. Not
            // found raises FileNotFoundException, and any other status raises an IOException whose
            // message includes the status.
            switch (_btrStatus)
            {
                case BtrStatus.Ok:
                    break;
                case BtrStatus.FileNotFound:
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        /// <summary>
        /// Opens the file.
        /// </summary>
        /// <param name="datFileName">Name of the dat file.</param>
        /// <param name="accessMode">The access mode.</param>
        /// <param name="cacheTimeout">The cache timeout.</param>
        /// <param name="enableTimestamp">if set to <c>true</c> [enable timestamp].</param>
        /// <param name="userId">The user id.</param>
        /// <param name="systemId">The system id.</param>
        /// <returns>BtrStatus.</returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.ReadWrite, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId,
                                    -1, // fcbFieldsToCopy
                                    -1, // fcbFieldsUpdateTimestamp
                                    -1, // fcbFileFlags
                                    -1, // fcbFileType
                                    107, // fcbOwnerFlags
                                    115, // fcbReadyState
                                    119, // fcbRecordLength
                                    -1); // fcbVersion

            return _btrStatus;
        }

        /// <summary>
        /// Checks if a record exists.
        /// </summary>
        /// <param name="commonObject">The record data being checked.</param>
        /// <param name="keyNumber">The index key number to use.</param>
        /// <returns><c>true</c> if record exists, otherwise <c>false</c>.</returns>
        public bool Exists(ref Mpsd07 commonObject, short keyNumber = 0)
        {
            // This is not a read-only check. It runs GetEqual, which moves the file position and
            // overwrites or clears commonObject.
            return (Get(ref commonObject, keyNumber));
        }

        /// <summary>
        /// Gets a record by the specified key provided an exact match.
        /// </summary>
        /// <param name="commonObject">The record data being retrieved.</param>
        /// <param name="keyNumber">The index key number to use.</param>
        /// <returns><c>true</c> if record is successfully retrieved, otherwise <c>false</c>.</returns>
        public bool Get(ref Mpsd07 commonObject, short keyNumber = 0)
        {
            // Every status other than Ok reads as false, including errors other than not found;
            // _btrStatus still holds the exact code.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.Ok);
        }

        /// <summary>
        /// Gets a record by the specified key provided an exact match.
        /// </summary>
        /// <param name="commonObject">The record data being retrieved.</param>
        /// <param name="keyNumber">The index key number to use.</param>
        /// <returns>A BtrStatus code indicating the result of the operation.</returns>
        public BtrStatus GetEqual(ref Mpsd07 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record in the database according to the specified key.
        /// </summary>
        /// <param name="commonObject">The record data being retrieved.</param>
        /// <param name="keyNumber">The index key number to use.</param>
        /// <returns>A BtrStatus code indicating the result of the operation.</returns>
        public BtrStatus GetFirst(ref Mpsd07 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the next record in the database with a key greater than the one supplied in the commonObject passed in.
        /// </summary>
        /// <param name="commonObject">On lookup, values in this object are used in the seek.
        /// <para>On success, the common object results are passed back.</para></param>
        /// <param name="keyNumber">An optional index value defaulted to 0. This points to the key to use in performing this btrieve operation.</param>
        /// <returns>A BtrStatus indicating the result of the operation.
        /// <para>When not successful, the record data of the parameter passed by reference is cleared.</para></returns>
        public BtrStatus GetGreater(ref Mpsd07 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the first record with a key value greater than or equal to the specified key.
        /// </summary>
        /// <param name="commonObject">The record data being retrieved.</param>
        /// <param name="keyNumber">The index key number to use.</param>
        /// <returns>A BtrStatus code indicating the result of the operation.</returns>
        public BtrStatus GetGreaterOrEqual(ref Mpsd07 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the last record in the database.
        /// </summary>
        /// <param name="commonObject">The record data being retrieved.</param>
        /// <param name="keyNumber">The index key number to use.</param>
        /// <returns>A BtrStatus code indicating the result of the operation.</returns>
        public BtrStatus GetLast(ref Mpsd07 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record with the highest key value less than the specified key.
        /// </summary>
        /// <param name="commonObject">The record data being retrieved.</param>
        /// <param name="keyNumber">The index key number to use.</param>
        /// <returns>A BtrStatus code indicating the result of the operation.</returns>
        public BtrStatus GetLess(ref Mpsd07 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record with the highest key value less than or equal to the specified key.
        /// </summary>
        /// <param name="commonObject">The record data being retrieved.</param>
        /// <param name="keyNumber">The index key number to use.</param>
        /// <returns>A BtrStatus code indicating the result of the operation.</returns>
        public BtrStatus GetLessOrEqual(ref Mpsd07 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a list of records from the Mpsd07 btrieve table based on the given search data.
        /// </summary>
        /// <param name="commonObject">The search data is specified here depending on which key number is used.  Note: If searching by key number -1 then set this parameter NULL if no commonObject will be used.
        /// <para>KeyNumber 0 (Default): Passed in on commonObject are values examined for SiteJur, Sitenum and CallNum.</para>
        /// <para>KeyNumber 1 Passed in on commonObject are values examined for Disposition, Troop, Barracks and CallDate.</para>
        /// <para>KeyNumber 2 Passed in on commonObject are values examined for DatePaid.</para>
        /// </param>
        /// <param name="keyNumber">Use -1 for no key, use any applicable key number as supported in the Mpsd07 btrieve file.
        /// <para>-1: GetFirst/GetNext are used to get all valid records based on the given search data passed in on the Mpsd07 object.</para>
        /// <para>0: Specifies to search by the Primary Key defined as  (commonObject Key = SiteJur,Sitenum,CallNum) .</para>
        /// <para>1: Specifies to search by the Key defined as  (commonObject Key = Disposition,Troop,Barracks,CallDate) .</para>
        /// <para>2: Specifies to search by the Key defined as  (commonObject Key = DatePaid) .</para></param>
        /// <returns><see cref="List{T}"/> of Mpsd07 object.</returns>
        public List<Mpsd07> GetList(Mpsd07 commonObject, short keyNumber)
        {
            // Values below -1 are refused here; values above 2 are left to the switch.
            if(keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            var results = new List<Mpsd07>();
            // Set to false by the first record that fails a test. Records come back in key order,
            // so a failure ends the scan rather than skipping that record.
            var matchingRecord = true;

            // GetFirst
            if(keyNumber == -1) 
            {
                // With no key, the walk follows key 0 from its first record and every record is
                // added. commonObject is never read on this path, so it may be null.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // Only keyed searches read commonObject, so null is refused only on this path.
                if(commonObject == null)
                    throw new ArgumentNullException("commonObject");

                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // Positions on the first record whose key is at or after the search values. If
                // nothing lies at or after them, the loop never runs and the list is empty.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // GetNext
            while(_btrStatus == BtrStatus.Ok && matchingRecord)
            {
                // Get record data
                using(var recordData = new Mpsd07 {tRecBuffer = _datFile.Record.ValueRaw})
                {
                    switch(keyNumber)
                    {
                        case -1:
                            results.Add(GetRecordData());
                            break;

                        case 0:
                            // SiteJur must always match, while a blank Sitenum or CallNum matches
                            // anything. For example, SiteJur "A" with both others blank lists
                            // every record for "A". Because the first failing record ends the
                            // scan, a set CallNum after a blank Sitenum ends the list at the first
                            // record whose CallNum differs.
                            if(recordData.SiteJur.Trim().ToUpper() != commonObject.SiteJur.Trim().ToUpper())
                            {
                                matchingRecord = false;
                                break;
                            }

                            // All comparisons trim and upper-case both sides, so "ab " matches
                            // "AB".
                            if(recordData.Sitenum.Trim().ToUpper() != commonObject.Sitenum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Sitenum.Trim()))
                            {
                                matchingRecord = false;
                                break;
                            }

                            if(recordData.CallNum.Trim().ToUpper() != commonObject.CallNum.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CallNum.Trim()))
                            {
                                matchingRecord = false;
                                break;
                            }

                            results.Add(GetRecordData());
                            break;

                        case 1:
                            // Disposition must always match, and a blank Troop, Barracks or
                            // CallDate acts as a wildcard. The same stop-at-first-failure rule as
                            // key 0 applies.
                            if(recordData.Disposition.Trim().ToUpper() != commonObject.Disposition.Trim().ToUpper())
                            {
                                matchingRecord = false;
                                break;
                            }

                            if(recordData.Troop.Trim().ToUpper() != commonObject.Troop.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Troop.Trim()))
                            {
                                matchingRecord = false;
                                break;
                            }

                            if(recordData.Barracks.Trim().ToUpper() != commonObject.Barracks.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.Barracks.Trim()))
                            {
                                matchingRecord = false;
                                break;
                            }

                            if(recordData.CallDate.Trim().ToUpper() != commonObject.CallDate.Trim().ToUpper() && !string.IsNullOrEmpty(commonObject.CallDate.Trim()))
                            {
                                matchingRecord = false;
                                break;
                            }

                            results.Add(GetRecordData());
                            break;

                        case 2:
                            // DatePaid has no wildcard, so a blank search value only matches
                            // records whose DatePaid trims to blank.
                            if(recordData.DatePaid.Trim().ToUpper() != commonObject.DatePaid.Trim().ToUpper())
                            {
                                matchingRecord = false;
                                break;
                            }

                            results.Add(GetRecordData());
                            break;

                        default:
                            // A key above 2 only reaches this throw when positioning succeeded. If
                            // GetGreaterOrEqual fails for that key, the method returns an empty
                            // list instead.
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // GetNext
                if(keyNumber == -1)
                {
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    // Stepping on the same key that positioned the scan keeps key order, which the
                    // stop-at-first-mismatch rule depends on.
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }

            return results;
        }

        /// <summary>
        /// Gets the next record from the database with a higher current value for the key specified.
        /// </summary>
        /// <param name="commonObject">The record data being retrieved.</param>
        /// <param name="keyNumber">The index key number to use.</param>
        /// <returns>A BtrStatus code indicating the result of the operation.</returns>
        public BtrStatus GetNext(ref Mpsd07 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the next record from the database with a lower current value for the key specified.
        /// </summary>
        /// <param name="commonObject">The record data being retrieved.</param>
        /// <param name="keyNumber">The index key number to use.</param>
        /// <returns>A BtrStatus code indicating the result of the operation.</returns>
        public BtrStatus GetPrevious(ref Mpsd07 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieves a data record directly by using its saved bookmark.
        /// </summary>
        /// <param name="commonObject">A common database object to be filled using data at the bookmark location.</param>
        /// <returns>A <see cref="BtrStatus"/> code indicating the result of the operation.</returns>
        public BtrStatus GoToBookMark(ref Mpsd07 commonObject)
        {
            if(_datFile.BookmarkIsSet)
            {
                // A failed GetDirect clears commonObject.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if(_btrStatus == BtrStatus.Ok)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }

            // With no bookmark set, commonObject is left exactly as passed and the status becomes
            // InvalidRecordAddress.
            _btrStatus = BtrStatus.InvalidRecordAddress;
            return _btrStatus;
        }

        /// <summary>
        /// Gets the record from the database with the lowest physical location in the file.
        /// </summary>
        /// <param name="commonObject">The record data being retrieved.</param>
        /// <returns>A BtrStatus code indicating the result of the operation.</returns>
        public BtrStatus StepFirst(ref Mpsd07 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Gets the record from the database with the highest physical location in the file.
        /// </summary>
        /// <param name="commonObject">The record data being retrieved.</param>
        /// <returns>A BtrStatus code indicating the result of the operation.</returns>
        public BtrStatus StepLast(ref Mpsd07 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Gets the next record by stepping to it based on current location.
        /// </summary>
        /// <param name="commonObject">The record data being retrieved.</param>
        /// <returns>A BtrStatus code indicating the result of the operation.</returns>
        public BtrStatus StepNext(ref Mpsd07 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Gets the previous record by stepping to it based on current location. 
        /// </summary>
        /// <param name="commonObject">The record data being retrieved.</param>
        /// <returns>A BtrStatus code indicating the result of the operation.</returns>
        public BtrStatus StepPrevious(ref Mpsd07 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Gets the record data as a Mpsd07 commonObject from the active cursor position.
        /// </summary>
        /// <returns><see cref="Mpsd07"/> commonObject with data from active cursor position.</returns>
        private Mpsd07 GetRecordData()
        {
            return new Mpsd07 {tRecBuffer = _datFile.Record.ValueRaw};
        }

        /// <summary>
        /// Executes a Btrieve get data operation and moves the result into the common object.
        /// </summary>
        /// <param name="operation">The operation.</param>
        /// <param name="commonObject">The data being acted upon.</param>
        /// <param name="keyNumber">The index key number to use.</param>
        /// <returns>A Btrieve status code - <see cref="BtrStatus"/>.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref Mpsd07 commonObject, short keyNumber = 0)
        {
            // The record buffer is loaded from commonObject before every operation, so keyed
            // lookups take their search values from it.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Only the listed codes set _btrStatus, and every caller in this class passes one of
            // them.
            switch(operation)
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
            }
            
            // Move results from Btrieve into commonObject
            if(_btrStatus == BtrStatus.Ok)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // A failed get clears commonObject, so callers lose their search values on a miss
                // or at the end of the file.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        /// <summary>
        /// Deletes the record from the database
        /// </summary>
        /// <param name="commonObject">The Mpsd07 object to find and delete.</param>
        /// <param name="keyNumber">The index key number to use.</param>
        /// <returns>
        ///   <c>True</c> if record was successfully deleted, otherwise <c>False</c>.
        /// </returns>
        public bool Delete(Mpsd07 commonObject, short keyNumber = 0)
        {
            // Exists positions on the record with GetEqual, and DeleteLast is given no record.
            // Keep the two calls together, with no other operation on _datFile between them.
            if(Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();
                if(_btrStatus == BtrStatus.Ok)
                    return true;
                return false;
            }

            return false;
        }

        /// <summary>
        /// Inserts the record to the database
        /// </summary>
        /// <param name="commonObject">The Mpsd07 object to insert. NOTE: Common object is passed by reference in order to get new Autoincrement values in to calling functions variable.</param>
        /// <returns>A BtrStatus code indicating the result of the operation.</returns>
        public BtrStatus Insert(ref Mpsd07 commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            // Move results from Btrieve into commonObject
            if(_btrStatus == BtrStatus.Ok)
            {
                // Reading the buffer back carries any values the file set during the insert to the
                // caller. On failure, commonObject keeps the caller's values and is not cleared,
                // unlike after a failed get.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Inserts or update the record in the database where applicable.
        /// </summary>
        /// <param name="commonObject">The Mpsd07 record to insert or update.</param>
        /// <param name="keyNumber">The index key number to use.</param>
        /// <returns><c>true</c> if the record was successfully updated or inserted, otherwise <c>false</c>.</returns>
        public bool InsertOrUpdate(Mpsd07 commonObject, short keyNumber = 0)
        {
            // Exists overwrites commonObject's buffer with the stored record, or clears it on a
            // miss. The caller's values are therefore copied out first, and the update or insert
            // writes the copied values.
            var actionObject = new Mpsd07 {tRecBuffer = commonObject.tRecBuffer};
            if(Exists(ref commonObject, keyNumber))
            {
                // Exists, so do an update
                return (Update(ref actionObject) == BtrStatus.Ok);
            }
            
            // Doesn't Exist, so do an insert.
            return (Insert(ref actionObject) == BtrStatus.Ok);
        }

        /// <summary>
        /// Locks the multi record by specified key and updates the record if it exists, otherwise inserts it.
        /// </summary>
        /// <param name="commonObject">The Mpsd07 object to insert/update.</param>
        /// <param name="keyNumber">The index key number to use.</param>
        /// <returns>A BtrStatus code indicating the result of the operation</returns>
        public BtrStatus SaveAndLockMulti(Mpsd07 commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.UpdateRecordAndKeepMultiLock);
        }

        /// <summary>
        /// Locks the single record by specified key and update the record if it exists, otherwise inserts it.
        /// </summary>
        /// <param name="commonObject">The Mpsd07 object to insert/update.</param>
        /// <param name="keyNumber">The index key number to use.</param>
        /// <returns>A BtrStatus code indicating the result of the operation</returns>
        public BtrStatus SaveAndLockSingle(Mpsd07 commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.UpdateRecordAndKeepSingleLock);
        }

        /// <summary>
        /// Updates the record to the database
        /// </summary>
        /// <param name="commonObject">The Mpsd07 object to update. NOTE: Common object is passed by reference in order to get new Autoincrement values in to calling functions variable.</param>
        /// <returns>A BtrStatus code indicating the result of the operation.</returns>
        public BtrStatus Update(ref Mpsd07 commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // Move results from Btrieve into commonObject
            _btrStatus = _datFile.UpdateRecord(-1);
            // On failure, commonObject keeps the values passed in.
            if(_btrStatus == BtrStatus.Ok)
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            return _btrStatus;
        }

        /// <summary>
        /// Updates the record if the last operation succeeded, otherwise inserts it and locks it as requested.
        /// </summary>
        /// <param name="commonObject">The Mpsd07 object to insert/update.</param>
        /// <param name="keyNumber">The index key number to use.</param>
        /// <param name="lockType">Indicates whether operation is a SaveAndLockSingle or SaveAndLockMulti operation.</param>
        /// <returns>A BtrStatus code indicating the result of the operation.</returns>
        private BtrStatus Save(Mpsd07 commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.Undefined)
        {
            // Only Undefined or the two keep-lock codes are accepted. Undefined inserts or updates
            // without taking any lock.
            if(lockType != BtrOpCode.Undefined && lockType != BtrOpCode.UpdateRecordAndKeepSingleLock && lockType != BtrOpCode.UpdateRecordAndKeepMultiLock)
                throw new ArgumentOutOfRangeException("lockType");


            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // Save does not look the record up itself. It chooses update or insert from the
            // _btrStatus left by the previous operation on this object. To update, call it
            // straight after a get or lock that found the record. Any failing status, such as not
            // found or end of file, leads to an insert.
            if(_btrStatus == BtrStatus.Ok)
            {
                // No lock is taken on the update path; lockType only has an effect after an
                // insert.
                _btrStatus = _datFile.UpdateRecord(-1);
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if(_btrStatus == BtrStatus.Ok)
                {
                    switch(lockType)
                    {
                        case BtrOpCode.UpdateRecordAndKeepSingleLock:
                            // The lock methods overwrite _btrStatus, so after a successful insert
                            // Save returns the lock's status. If the record is held elsewhere,
                            // they throw RecordLockedException even though the insert has already
                            // been written.
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.UpdateRecordAndKeepMultiLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Gets a Btrieve multi-lock on a database record. A multi-lock lock allows other stations read access but 
        /// denies all others' ability to lock, update, or delete the specified record. Other workstations may simultaneously 
        /// use insert, read, and step operations to modify or read other records in the same or other data files without 
        /// receiving a status 84 (FILE OR RECORD ALREADY LOCKED).
        /// </summary>
        /// <param name="commonObject">The record to lock.</param>
        /// <param name="keyNumber">The index key number to use.</param>
        /// <returns><c>True</c> if lock was successful, otherwise <c>False</c>.</returns>
        public bool LockMultiRecord(ref Mpsd07 commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);

            // The buffer is copied back into commonObject even when the lock fails.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // RecordWasLocked turns a record held elsewhere into RecordLockedException, so a false
            // return means some other failure.
            if(RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return (_btrStatus == BtrStatus.Ok);
        }

        /// <summary>
        /// Gets a Btrieve single-lock on a database record. A single-lock lock denies other stations read access whereas a multi-lock lock does not.
        /// </summary>
        /// <param name="commonObject">The record to lock.</param>
        /// <param name="keyNumber">The index key number to use.</param>
        /// <returns><c>True</c> if lock was successful, otherwise <c>False</c>.</returns>
        public bool LockSingleRecord(ref Mpsd07 commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockSingleRecord(keyNumber);

            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // As with the multi-lock, a held record throws rather than returning false, and
            // commonObject has already been rewritten from the buffer.
            if(RecordWasLocked)
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", "", "", 0);

            return (_btrStatus == BtrStatus.Ok);
        }

        #endregion DAL Methods
    }
}
