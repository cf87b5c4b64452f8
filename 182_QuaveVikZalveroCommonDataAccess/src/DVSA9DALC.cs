using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Database;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// Data access for DVSA9 records in a Btrieve file. Every operation stores its outcome in
    /// _btrStatus, and later calls read it: the constructor checks it after opening, and Save picks
    /// between update and insert from it. The order of calls on one instance therefore matters.
    /// </summary>
    public class DVSA9DALC : _BaseDALC
    {
        private static class DVSA9Defaults { internal enum Key : short { ReturnUnSortedData = -1, DVSAVerbalThreatIDKey, DVSANumberKey, DVSANumberSuspectSSNKey, AlertKey } }
        #region Constructor

        /// <summary>
        ///   Initializes a new instance of the <see cref="DVSA9DALC" /> class.
        /// </summary>
        public DVSA9DALC()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DVSA9DALC"/> class.
        /// </summary>
        /// <param name="datFileName">Name of the DAT file to open.</param>
        /// <param name="userId">The user identifier.</param>
        /// <param name="enableTimestamp">if set to <c>true</c> [enable timestamp].</param>
        /// <param name="accessMode">The access mode.</param>
        /// <param name="cacheTimeout">The cache timeout in minutes (-1 = default)</param>
        /// <exception cref="System.IO.FileNotFoundException">Thrown when the file being used is not found on disk.</exception>
        /// <exception cref="System.IO.IOException">Thrown when the file cannot be opened for reading/writing data.</exception>
        public DVSA9DALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            // The constructor fails hard instead of returning a status. A missing file gives
            // FileNotFoundException, and any other non-success open status gives IOException with
            // the status in the message.
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            switch (_btrStatus)
            {
                case BtrStatus.Success:
                    // All good, nothing to do here.
                    break;
                case BtrStatus.FileNotFound:
                    // the file cannot be found on disk.
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    // Something else bad
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus.ToString() + "'");
            }
        }

        #endregion Constructor

        #region Table operation methods

        /// <summary>
        ///   Opens the current table.
        /// </summary>
        /// <param name="datFileName">Name of file containing the data.</param>
        /// <param name="accessMode">Specify the access mode set to use for the table.</param>
        /// <param name="cacheTimeout">The cache timeout in minutes(-1 = default)</param>
        /// <param name="enableTimestamp">Specify whether or not to include timestamp information on the table.</param>
        /// <param name="userId">The user identifier performing the update.</param>
        /// <returns>
        ///   Return the result of the operation <see cref="BtrStatus" />.
        /// </returns>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            // Passes the fixed numeric arguments unchanged to the base overload. It also keeps the
            // result in _btrStatus so that the constructor's switch can inspect it.
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 120, 128, 132, -1, 139, 147, 151, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Determine whether or not the current record currently exists in the data store.
        /// </summary>
        /// <param name="commonObject">Business object being updated.</param>
        /// <param name="keyNumber">Key Number for the table</param>
        /// <returns>
        ///   <c>True</c> if the current record exists; otherwise<c>False</c>.
        /// </returns>
        public bool Exists(ref DVSA9 commonObject, short keyNumber = 0)
        {
            // This is a full GetEqual, not a plain check. It moves the file position and
            // overwrites the caller's object with the stored record, or clears the object when
            // nothing matches. Delete and InsertOrUpdate rely on both effects.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Returns <see cref="bool"/> indicating whether or not the record is found in the data store.
        /// </summary>
        /// <param name="commonObject">Business object being updated.</param>
        /// <param name="keyNumber">Key Number for the table</param>
        /// <returns>
        ///   <c>True</c> if the record is found; otherwise<c>False</c>.
        /// </returns>
        public bool Get(ref DVSA9 commonObject, short keyNumber = 0)
        {
            return GetEqual(ref commonObject, keyNumber) == BtrStatus.Success;
        }

        /// <summary>
        /// Get an exact match of the record being specified.
        /// </summary>
        /// <param name="commonObject">Business object being updated.</param>
        /// <param name="keyNumber">Key Number for the table</param>
        /// <returns>
        ///   Return the result of the operation <see cref="BtrStatus" />.
        /// </returns>
        public BtrStatus GetEqual(ref DVSA9 commonObject, short keyNumber = 0)
        {
            // The object's current buffer supplies the key value for the search. On a miss the
            // object is cleared, so the search values are lost.
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the first record in the file.
        /// </summary>
        /// <param name="commonObject">Business object being updated.</param>
        /// <param name="keyNumber">Key Number for the table</param>
        /// <returns>
        ///   Return the result of the operation <see cref="BtrStatus" />.
        /// </returns>
        public BtrStatus GetFirst(ref DVSA9 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the record that is greater than what was specified.
        /// </summary>
        /// <param name="commonObject">Business object being updated.</param>
        /// <param name="keyNumber">Key Number for the table</param>
        /// <returns>
        ///   Return the result of the operation <see cref="BtrStatus" />.
        /// </returns>
        public BtrStatus GetGreater(ref DVSA9 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the record the same as or greater than what was specified.
        /// </summary>
        /// <param name="commonObject">Business object being updated.</param>
        /// <param name="keyNumber">Key Number for the table</param>
        /// <returns>
        ///   Return the result of the operation <see cref="BtrStatus" />.
        /// </returns>
        public BtrStatus GetGreaterOrEqual(ref DVSA9 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the last record in the file.
        /// </summary>
        /// <param name="commonObject">Business object being updated.</param>
        /// <param name="keyNumber">Key Number for the table</param>
        /// <returns>
        ///   Return the result of the operation <see cref="BtrStatus" />.
        /// </returns>
        public BtrStatus GetLast(ref DVSA9 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the record that is less than what was specified.
        /// </summary>
        /// <param name="commonObject">Business object being updated.</param>
        /// <param name="keyNumber">Key Number for the table</param>
        /// <returns>
        ///   Return the result of the operation <see cref="BtrStatus" />.
        /// </returns>
        public BtrStatus GetLess(ref DVSA9 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the record the same as or less than what was specified.
        /// </summary>
        /// <param name="commonObject">Business object being updated.</param>
        /// <param name="keyNumber">Key Number for the table</param>
        /// <returns>
        ///   Return the result of the operation <see cref="BtrStatus" />.
        /// </returns>
        public BtrStatus GetLessOrEqual(ref DVSA9 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a List of DVSA9 objects based on values in a given DVSA9 object.
        /// </summary>
        /// <param name="commonObject">DVSA9 object to use to determine which results to return in the list.  Use null if keyNumber is -1.</param>
        /// <param name="keyNumber">The key number to use when retrieving the List.  Set to -1 to retrieve all.</param>
        /// <returns>
        ///   <see cref="List{DVSA9}" />
        /// </returns>
        /// <exception cref="System.ArgumentNullException">commonObject - If commonObject is null and keyNumber is not -1</exception>
        /// <exception cref="System.ArgumentException">Invalid keyNumber parameter specified.</exception>
        public List<DVSA9> GetList(DVSA9 commonObject, short keyNumber)
        {
            // -1 means "all records in key 0 order" and allows a null commonObject. Values below
            // -1 are rejected here. Other unsupported values only throw from the default branch
            // once a record has been read, so an empty file or an empty range returns an empty
            // list without an exception.
            if (keyNumber < -1)
            {
                throw new System.ArgumentOutOfRangeException("keyNumber");
            }

            List<DVSA9> dataList = new List<DVSA9>();
            bool foundMatch = true;

            // Prime the list with the first record if we are told to get all records.
            if (keyNumber == -1)
            {
                // A full scan always walks key 0, whatever ordering the caller might expect.
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // make sure we have an object
                if (commonObject == null)
                {
                    throw new System.ArgumentNullException("commonObject");
                }

                // Prime the buffer with the record to use as the starting point
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                // Positions at the first record whose key is at or after the supplied values.
                // Records then arrive in key order, so the first record that doesn't match ends
                // the scan.
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            while (_btrStatus == BtrStatus.Success)
            {
                // This instance is only used to compare fields with the search object. The records
                // added to the list are built separately by GetRecordData from the same current
                // position.
                using (var dataRecord = new Zalvero.Common.Objects.DVSA9())
                {
                    dataRecord.tRecBuffer = _datFile.Record.ValueRaw;
                    // The cast value must match one of the cases below. Any other key throws from
                    // the default branch.
                    switch ((DVSA9Defaults.Key)keyNumber)
                    {
                        case DVSA9Defaults.Key.ReturnUnSortedData:
                            dataList.Add(GetRecordData());
                            break;
                        case DVSA9Defaults.Key.DVSAVerbalThreatIDKey:
                            // Matching ignores case and surrounding blanks, so a stored " ab12 "
                            // matches a search for "AB12".
                            if (dataRecord.DVSAVerbalThreatID.Trim().ToUpper() == commonObject.DVSAVerbalThreatID.Trim().ToUpper())
                            {
                                dataList.Add(GetRecordData());
                            }
                            else
                            {
                                foundMatch = false;
                            }
                            break;

                        case DVSA9Defaults.Key.DVSANumberKey:
                            if (dataRecord.DVSANumber.Trim().ToUpper() == commonObject.DVSANumber.Trim().ToUpper())
                            {
                                dataList.Add(GetRecordData());
                            }
                            else
                            {
                                foundMatch = false;
                            }
                            break;

                        case DVSA9Defaults.Key.DVSANumberSuspectSSNKey:
                            if (dataRecord.DVSANumber.Trim().ToUpper() == commonObject.DVSANumber.Trim().ToUpper())
                            {
                                // A blank search SSN acts as a wildcard and every record with the
                                // same report number is kept. A non-blank SSN that differs stops
                                // the scan. This assumes matching SSNs sit next to each other
                                // under this key.
                                if (dataRecord.SuspectSSN.Trim().ToUpper() != commonObject.SuspectSSN.Trim().ToUpper() && false == String.IsNullOrEmpty(commonObject.SuspectSSN.Trim()))
                                {
                                    foundMatch = false;     // if mismatch and search value isn't null we don't need any more records
                                    // This break only leaves the switch. The loop still reads the
                                    // next record below and only then stops on foundMatch.
                                    break;
                                }

                                dataList.Add(GetRecordData());
                            }
                            else
                            {
                                foundMatch = false;
                            }
                            break;

                        case DVSA9Defaults.Key.AlertKey:
                            if (dataRecord.DVSANumber.Trim().ToUpper() == commonObject.DVSANumber.Trim().ToUpper())
                            {
                                // Same rule as the report-number-and-SSN key: a blank search SSN
                                // matches any SSN, and a differing non-blank one ends the scan.
                                if (dataRecord.SuspectSSN.Trim().ToUpper() != commonObject.SuspectSSN.Trim().ToUpper() && false == String.IsNullOrEmpty(commonObject.SuspectSSN.Trim()))
                                {
                                    foundMatch = false;     // if mismatch and search value isn't null we don't need any more records
                                    break;
                                }

                                // RecipientType follows the same rule. A blank search value
                                // matches every type. For example, searching a report number with
                                // SSN "" and type "" returns every record for that report.
                                if (dataRecord.RecipientType.Trim().ToUpper() != commonObject.RecipientType.Trim().ToUpper() && false == String.IsNullOrEmpty(commonObject.RecipientType.Trim()))
                                {
                                    foundMatch = false;     // if mismatch and search value isn't null we don't need any more records
                                    break;
                                }

                                dataList.Add(GetRecordData());

                            }
                            else
                            {
                                foundMatch = false;
                            }
                            break;

                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber.ToString() + "]");
                    }
                }

                // Get the next record if we are retrieving all records.
                if (keyNumber == -1)
                {
                    // A full scan ignores foundMatch and only stops when the read fails, which is
                    // normally at the end of the file.
                    _btrStatus = _datFile.GetNext(0);
                    continue;
                }

                // The next record is read before foundMatch is checked. After a filtered scan the
                // file sits one record past the last match, and _btrStatus holds the status of
                // that extra read.
                _btrStatus = _datFile.GetNext(keyNumber);

                if (foundMatch == false)
                {
                    break;
                }
            }

            // Returns an empty list, never null, when nothing matches.
            return dataList;
        }

        /// <summary>
        /// Get the record after the current record is at, based on the current key position.
        /// </summary>
        /// <param name="commonObject">Business object being updated.</param>
        /// <param name="keyNumber">Key Number for the table</param>
        /// <returns>
        ///   Return the result of the operation <see cref="BtrStatus" />.
        /// </returns>
        public BtrStatus GetNext(ref DVSA9 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Get the record before the current record is at, based on the current key position.
        /// </summary>
        /// <param name="commonObject">Business object being updated.</param>
        /// <param name="keyNumber">Key Number for the table</param>
        /// <returns>
        ///   Return the result of the operation <see cref="BtrStatus" />.
        /// </returns>
        public BtrStatus GetPrevious(ref DVSA9 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Retrieve the record at the bookmarked position.
        /// </summary>
        /// <param name="commonObject">Business object being updated.</param>
        /// <returns>
        ///   Return the result of the operation <see cref="BtrStatus" />.
        /// </returns>
        public BtrStatus GoToBookMark(ref DVSA9 commonObject)
        {
            // Have to check this else, the database access object will throw an exception.
            if (_datFile.BookmarkIsSet)
            {
                // Uses the key saved with the bookmark, so the next GetNext or GetPrevious
                // continues in that key's order.
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);

                if (_btrStatus == BtrStatus.Success)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }
            else
            {
                // Without a bookmark the object is left as it was. Unlike a failed read, it is not
                // cleared.
                _btrStatus = BtrStatus.InvalidPosition;
                return _btrStatus;
            }
        }

        /// <summary>
        /// Step Record Manager Access Modes; Get the first record in the step position.
        /// </summary>
        /// <param name="commonObject">Business object being updated.</param>
        /// <returns>
        ///   Return the result of the operation <see cref="BtrStatus" />.
        /// </returns>
        public BtrStatus StepFirst(ref DVSA9 commonObject)
        {
            // Step operations walk physical record order and take no key. Any key value on the
            // object is not used to position.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Step Record Manager Access Modes; Get the last record in the step position.
        /// </summary>
        /// <param name="commonObject">Business object being updated.</param>
        /// <returns>
        ///   Return the result of the operation <see cref="BtrStatus" />.
        /// </returns>
        public BtrStatus StepLast(ref DVSA9 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Step Record Manager Access Modes; Get the next record in the step position.
        /// </summary>
        /// <param name="commonObject">Business object being updated.</param>
        /// <returns>
        ///   Return the result of the operation <see cref="BtrStatus" />.
        /// </returns>
        public BtrStatus StepNext(ref DVSA9 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Step Record Manager Access Modes; Get the previous record in the step position.
        /// </summary>
        /// <param name="commonObject">Business object being updated.</param>
        /// <returns>
        ///   Return the result of the operation <see cref="BtrStatus" />.
        /// </returns>
        public BtrStatus StepPrevious(ref DVSA9 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Get the record data from the table.
        /// </summary>
        /// <returns></returns>
        private DVSA9 GetRecordData()
        {
            var record = new DVSA9();
            // Builds a DVSA9 from whatever record the file is currently positioned on.
            record.tRecBuffer = _datFile.Record.ValueRaw;
            return record;
        }

        /// <summary>
        /// Execute the btrieve get operation on the table.
        /// </summary>
        /// <param name="operation">The operation.</param>
        /// <param name="commonObject">Business object being updated.</param>
        /// <param name="keyNumber">Key Number for the table</param>
        /// <returns>
        ///   Return the result of the operation <see cref="BtrStatus" />.
        /// </returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref DVSA9 commonObject, short keyNumber = 0)
        {
            // The caller's buffer must be loaded first, because the keyed operations read their
            // search value from the record buffer.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            switch (operation)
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

            // On success the object receives the stored record. On any failure, including end of
            // file, it is cleared, so callers looping with GetNext must check the status before
            // using the fields.
            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        #endregion Table operation methods

        #region Utility methods

        /// <summary>
        /// Delete the supplied record.
        /// </summary>
        /// <param name="commonObject">Business object being updated.</param>
        /// <param name="keyNumber">Key Number for the table</param>
        /// <returns>
        ///   <c>True</c> if successful; otherwise<c>False</c>.
        /// </returns>
        public bool Delete(DVSA9 commonObject, short keyNumber = 0)
        {
            // Exists positions the file on the stored record and overwrites the caller's object
            // with it. The delete depends on that position, so no other file operation may run
            // between the two calls.
            if (Exists(ref commonObject, keyNumber))
            {
                _btrStatus = DeleteLast();

                if (_btrStatus == BtrStatus.Success)
                {
                    return true;
                }
                else
                {
                    // Returns false both when the record is missing and when the delete itself
                    // fails. Read _btrStatus to tell the two cases apart.
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Insert the record into the data store.
        /// </summary>
        /// <param name="commonObject">Business object being updated.</param>
        /// <returns>
        ///   Return the result of the operation <see cref="BtrStatus" />.
        /// </returns>
        public BtrStatus Insert(ref DVSA9 commonObject)
        {
            // A failed insert leaves the object's values as supplied. Only a successful insert
            // copies the engine's buffer back.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Insert or update the supplied record, depending on whether or not it exists.
        /// </summary>
        /// <param name="commonObject">Business object being updated.</param>
        /// <param name="keyNumber">Key Number for the table</param>
        /// <returns>
        ///   <c>True</c> if if operation is successful; otherwise<c>False</c>.
        /// </returns>
        public bool InsertOrUpdate(DVSA9 commonObject, short keyNumber = 0)
        {
            // The copy must be taken before Exists runs. Exists overwrites commonObject with the
            // stored record, or clears it on a miss, and the copy is what keeps the caller's
            // edited values.
            var _modifiedRecord = new DVSA9();
            _modifiedRecord.tRecBuffer = commonObject.tRecBuffer;    // allows us to update content, while retaining key info from old record

            if (Exists(ref commonObject, keyNumber))
            {
                // The update works on the position that Exists just established. It writes the
                // copied values, not the record that Exists loaded into commonObject.
                return Update(ref _modifiedRecord) == BtrStatus.Success;
            }

            // On this path commonObject has already been cleared by the failed lookup. Only the
            // copy still holds the values to insert.
            return Insert(ref _modifiedRecord) == BtrStatus.Success;
        }

        /// <summary>
        /// Save and lock the current record so no other users can modify it.  Inserts the record if it does not exist before locking it.
        /// </summary>
        /// <param name="commonObject">Business object being updated.</param>
        /// <param name="keyNumber">Key Number for the table</param>
        /// <returns>
        ///   Return the result of the operation <see cref="BtrStatus" />.
        /// </returns>
        public BtrStatus SaveAndLockMulti(DVSA9 commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockMultiRecord);
        }

        /// <summary>
        /// Save and lock the current record so no other users can modify it.  Inserts the record if it does not exist before locking it.
        /// </summary>
        /// <param name="commonObject">Business object being updated.</param>
        /// <param name="keyNumber">Key Number for the table</param>
        /// <returns>
        ///   Return the result of the operation <see cref="BtrStatus" />.
        /// </returns>
        public BtrStatus SaveAndLockSingle(DVSA9 commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.LockSingleRecord);
        }

        /// <summary>
        /// Update the database table record using the supplied object.
        /// </summary>
        /// <param name="commonObject">Business object being updated.</param>
        /// <returns>
        ///   Return the result of the operation <see cref="BtrStatus" />.
        /// </returns>
        public BtrStatus Update(ref DVSA9 commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            // The update acts on the current file position. A successful read of this same record
            // must come before it, or the update has no record to replace.
            _btrStatus = _datFile.UpdateRecord(-1);

            if (_btrStatus == BtrStatus.Success)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        #endregion Utility methods

        #region Private locking and unlocking helper methods

        /// <summary>
        /// Saves the passed in object to disk - if sucessful it will attempt to lock the record in real time (dual monitor environments)
        /// </summary>
        /// <param name="commonObject">Business object being updated.</param>
        /// <param name="keyNumber">Key number to use for matching the record</param>
        /// <param name="lockType">What to lock (i.e. record or file).</param>
        /// <returns>Resulting status from btrieve operation.</returns>
        /// <exception cref="ArgumentOutOfRangeException">Throws an exception when <param ref="lockType" />> is not an appropriate value.</exception>
        private BtrStatus Save(DVSA9 commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NULL)
        {
            // Only NULL, LockSingleRecord and LockMultiRecord are accepted. Anything else throws
            // before the file is touched.
            if (lockType != BtrOpCode.NULL)                 // NULL, LockSingleRecord and LockMultiRecord are the only valid entries for lockType
            {
                if (lockType != BtrOpCode.LockSingleRecord)
                {
                    if (lockType != BtrOpCode.LockMultiRecord)
                    {
                        throw new System.ArgumentOutOfRangeException("lockType");
                    }
                }
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // No lookup happens here. The choice rests on the status left by the previous
            // operation on this instance. Any earlier failure, not only "not found", sends the
            // record down the insert path, so the caller should read the record just before
            // saving.
            if (_btrStatus == BtrStatus.Success)             // we retrieved a record from the database, so we need to update it
            {
                // On the update path no lock is taken here. Any lock has to come from the read
                // that positioned the record.
                _btrStatus = _datFile.UpdateRecord(-1); // update
            }
            else                                                 // no record in database, so we must insert ours and lock it manually
            {
                // Only a newly inserted record is locked, because it was never read with a lock.
                _btrStatus = _datFile.InsertRecord();            // save
                if (_btrStatus == BtrStatus.Success)         // save was sucessful ... lock accordingly
                {
                    switch (lockType)
                    {
                        case BtrOpCode.LockSingleRecord:
                            // The lock call replaces _btrStatus, so the value returned by Save is
                            // the lock's status, not the insert's. If the record is held by
                            // another user, RecordLockedException propagates out of Save even
                            // though the insert has already succeeded.
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.LockMultiRecord:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;

                        case BtrOpCode.NULL:
                            break;
                    }
                }
            }
            return _btrStatus;
        }

        /// <summary>
        /// Locks the current "position" - if supplied keyNumber is different, it will use the relevant key to move to the "current position" then lock it.
        /// </summary>
        /// <param name="commonObject">Business object being updated.</param>
        /// <param name="keyNumber">The key number to use if <see cref="commonObject"/> is other than current position.</param>
        /// <returns>Boolean value indicating success/failure of locking record.</returns>
        public bool LockMultiRecord(ref DVSA9 commonObject, short keyNumber)
        {
            // The buffer is copied back even when the lock fails. Unlike the read operations, the
            // object is never cleared here.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held elsewhere becomes RecordLockedException instead of a false result.
            // False is returned only for other failures.
            if (RecordWasLocked == true)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.", String.Empty, String.Empty, 0);
            }
            return (_btrStatus == BtrStatus.Success);
        }

        /// <summary>
        /// Locks the current "position" - if supplied keyNumber is different, it will use the relevant key to move to the "current position" then lock it.
        /// </summary>
        /// <param name="commonObject">Business object being updated.</param>
        /// <param name="keyNumber">The key number to use if <see cref="commonObject"/> is other than current position.</param>
        /// <returns>Boolean value indicating success/failure of locking record.</returns>
        public bool LockSingleRecord(ref DVSA9 commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            // Copies the engine's buffer back whatever the outcome, as in LockMultiRecord.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A record held by another user throws RecordLockedException. Other failures return
            // false.
            if (RecordWasLocked == true)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.",String.Empty,String.Empty, 0);
            }

            return (_btrStatus == BtrStatus.Success);
        }

        #endregion Private locking and unlocking helper methods
    }
}
