using System;
using System.Collections.Generic;
using System.IO;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
    /// <summary>
    /// DVSA5_DALC class
    /// </summary>
    public class DVSA5DALC : _BaseDALC
    {
        /// <summary>
        /// Basic constructor
        /// </summary>
        public DVSA5DALC()
        {
            // nothing here ...
        }

        /// <summary>
        /// Opens the btrieve file.
        /// </summary>
        /// <param name="datFileName">Full path/filename for the Btrieve data file to be opened.</param>
        /// <param name="userId">UserID to set on all changes during the DVSA5_DALC lifetime.</param>
        /// <param name="enableTimestamp">Enables or disabled the timestamp field during the DVSA5_DALC lifetime.</param>
        /// <param name="accessMode">How should the file be opened? eg Normal Mode or Read Only Mode?</param>
        /// <param name="cacheTimeout">Seconds to cache results for (AKA Fast Read).</param>
        /// <param name="systemId">SystemId to set on all changes during the DVSA5_DALC lifetime.</param>
        /// <exception cref="IOException">Raised when the btrieve file cannot be found.</exception>
        /// <exception cref="FileNotFoundException">Raised when the database file is not found.</exception>
        public DVSA5DALC(string datFileName, string userId = " ", bool enableTimestamp = true, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, string systemId = " ")
        {
            OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId);

            // OpenFile stores its result in _btrStatus. The constructor throws on anything but
            // success, so no instance exists with a file that failed to open.
            switch (_btrStatus)
            {
                case BtrStatus.NoError:
                    break;
                case BtrStatus.FileNotFound:
                    // A missing file gets its own exception type so callers can tell it apart from
                    // other open failures, which carry the status in the message.
                    throw new FileNotFoundException("Could not find DAT file.", datFileName);
                default:
                    throw new IOException("Unable to open file '" + datFileName + "'.  LastStatus = '" + _btrStatus + "'");
            }
        }

        /// <summary>
        /// Opens the btrieve file.
        /// </summary>
        /// <param name="datFileName">Btrieve data filename (full path included) to be opened.</param>
        /// <param name="userId">UserID to set on all changes during the DVSA5_DALC lifetime.</param>
        /// <param name="enableTimestamp">Enables or disabled the timestamp field during the DVSA5_DALC lifetime.</param>
        /// <param name="accessMode">How should the file be opened? eg Normal Mode or Read Only Mode?</param>
        /// <param name="cacheTimeout">Seconds to cache results for (AKA Fast Read).</param>
        /// <param name="systemId">SystemId to set on all changes during the DVSA5_DALC lifetime.</param>
        public BtrStatus OpenFile(string datFileName, BtrFileMode accessMode = BtrFileMode.Normal, int cacheTimeout = -1, bool enableTimestamp = true, string userId = " ", string systemId = " ")
        {
            _btrStatus = OpenFile(datFileName, accessMode, cacheTimeout, enableTimestamp, userId, systemId, 70, 78, 82, -1, 89, 97, 101, -1);
            return _btrStatus;
        }

        /// <summary>
        /// Checks for existing record.
        /// </summary>
        /// <returns>True if the specified record exists.</returns>
        public bool Exists(ref DVSA5 commonObject, short keyNumber = 0)
        {
            // This is a full keyed read, so on success the caller's object is overwritten with the
            // stored record and on a miss it is cleared.
            return Get(ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a record, if it exists.
        /// </summary>
        /// <param name="commonObject">Object to clear before searching.</param>
        /// <returns>True if the record was found.</returns>
        public bool Get(ref DVSA5 commonObject, short keyNumber = 0)
        {
            // Every status other than NoError reads as not found, including lock or I/O failures.
            return (GetEqual(ref commonObject, keyNumber) == BtrStatus.NoError);
        }

        /// <summary>
        /// Gets a record where the keyBuffer is identical.
        /// </summary>
        /// <param name="commonObject">Object to clear before searching.</param>
        /// <returns>Btrieve status code.</returns>
        public BtrStatus GetEqual(ref DVSA5 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the very first record in the btrieve file.
        /// </summary>
        /// <param name="commonObject">Object that will contain the record returned.</param>
        /// <returns>Btrieve status code.</returns>
        public BtrStatus GetFirst(ref DVSA5 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetFirst, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record that would be greater than the keybuffer.
        /// </summary>
        /// <param name="commonObject">Object that will contain the record returned.</param>
        /// <returns>Btrieve status code.</returns>
        public BtrStatus GetGreater(ref DVSA5 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreater, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record that would be greater than or equal to the keybuffer.
        /// </summary>
        /// <param name="commonObject">Object that will contain the record returned.</param>
        /// <returns>Btrieve status code.</returns>
        public BtrStatus GetGreaterOrEqual(ref DVSA5 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetGreaterOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the very last record in the btrieve file.
        /// </summary>
        /// <param name="commonObject">Object that will contain the record returned.</param>
        /// <returns>Btrieve status code.</returns>
        public BtrStatus GetLast(ref DVSA5 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLast, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record that would be less than the keybuffer.
        /// </summary>
        /// <param name="commonObject">Object that will contain the record returned.</param>
        /// <returns>Btrieve status code.</returns>
        public BtrStatus GetLess(ref DVSA5 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLess, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the record that would be less than or equal to the keybuffer.
        /// </summary>
        /// <param name="commonObject">Object that will contain the record returned.</param>
        /// <returns>Btrieve status code.</returns>
        public BtrStatus GetLessOrEqual(ref DVSA5 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetLessOrEqual, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets a list of records based on the information in the provided object.
        /// </summary>
        /// <param name="commonObject">An object that contains the filter fields to search by, or NULL to return everything.</param>
        /// <param name="keyNumber">The key to use for the lookup</param>
        /// <returns>Null if the operation failed, otherwise a populated collection may or may not be returned (check the returned value's Count)</returns>
        public List<DVSA5> GetList(DVSA5 commonObject, short keyNumber)
        {
            // -1 means read the whole file in key 0 order, and commonObject may then be null. A
            // key above 3 throws only once a record has been found, so if positioning fails it
            // returns an empty list instead.
            if (keyNumber < -1)
                throw new ArgumentOutOfRangeException("keyNumber");

            var returnValue = new List<DVSA5>();
            var addRecord = true;

            // get Equal | greater than
            if (keyNumber == -1)
            {
                _btrStatus = _datFile.GetFirst(0);
            }
            else
            {
                // Every keyed lookup compares against fields of the filter, so a null filter is
                // rejected here before any read.
                if (commonObject == null)
                    throw new ArgumentNullException("commonObject");

                // The filter object's buffer serves as the search key for the positioning read.
                _datFile.Record.ValueRaw = commonObject.tRecBuffer;
                _btrStatus = _datFile.GetGreaterOrEqual(keyNumber);
            }

            // GetGreaterOrEqual lands on the first key at or after the filter, and equal keys sit
            // next to each other in key order. The loop therefore stops at the first record that
            // no longer matches.
            while (_btrStatus == BtrStatus.NoError && addRecord)
            {
                using (var tmpRecord = new DVSA5())
                {
                    // tmpRecord is only used to compare fields against the filter. The entry added
                    // to the list is built separately by GetRecordData.
                    tmpRecord.tRecBuffer = _datFile.Record.ValueRaw;

                    switch (keyNumber)
                    {
                        case -1:
                            returnValue.Add(GetRecordData());
                            break;
                        case 0:
                            {
                                // Both sides are trimmed and upper-cased, so padding and letter
                                // case do not end the run. For example, "ab12  " matches "AB12".
                                if (tmpRecord.DVSAOtherAssaultsID.Trim().ToUpper() ==
                                    commonObject.DVSAOtherAssaultsID.Trim().ToUpper())
                                {

                                    returnValue.Add(GetRecordData());
                                }
                                else
                                {
                                    addRecord = false;
                                }
                            }
                            break;
                        case 1:
                            {
                                if (tmpRecord.DVSANumber.Trim().ToUpper() ==
                                    commonObject.DVSANumber.Trim().ToUpper())
                                {
                                    returnValue.Add(GetRecordData());
                                }
                                else
                                {
                                    addRecord = false;
                                }
                            }
                            break;
                        case 2:
                            {
                                if (tmpRecord.DVSANumber.Trim().ToUpper() == commonObject.DVSANumber.Trim().ToUpper())
                                {
                                    // A blank SuspectSSN in the filter matches any SSN. Only a
                                    // non-blank SSN that differs after trimming and upper-casing
                                    // stops the scan.
                                    if (tmpRecord.SuspectSSN.Trim().ToUpper() != commonObject.SuspectSSN.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.SuspectSSN.Trim()))
                                    {
                                        addRecord = false;
                                        // This break leaves the switch, not the loop, and
                                        // addRecord is now false, so a record with a different SSN
                                        // ends the whole list instead of being skipped.
                                        break;
                                    }
                                    returnValue.Add(GetRecordData());
                                }
                                else
                                {
                                    addRecord = false;
                                }
                            }
                            break;
                        case 3:
                            {
                                if (tmpRecord.DVSANumber.Trim().ToUpper() == commonObject.DVSANumber.Trim().ToUpper())
                                {
                                    if (tmpRecord.SuspectSSN.Trim().ToUpper() != commonObject.SuspectSSN.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.SuspectSSN.Trim()))
                                    {
                                        addRecord = false;
                                        break;
                                    }
                                    // Same rule as the SSN check: a blank PersonType matches
                                    // anything, and a differing non-blank one ends the list
                                    // through the break below.
                                    if (tmpRecord.PersonType.Trim().ToUpper() != commonObject.PersonType.Trim().ToUpper() && !String.IsNullOrEmpty(commonObject.PersonType.Trim()))
                                    {
                                        addRecord = false;
                                        break;
                                    }
                                    returnValue.Add(GetRecordData());
                                }
                                else
                                {
                                    addRecord = false;
                                }
                            }
                            break;
                        default:
                            throw new ArgumentException("Invalid keyNumber parameter specified.  Key[" + keyNumber + "]");
                    }
                }

                // if there is a key mismatch, we're done
                if (keyNumber == -1)
                {
                    // The scan advances on the same key it was positioned on. The whole-file read
                    // uses key 0 throughout, otherwise the order would change mid-scan.
                    _btrStatus = _datFile.GetNext(0);
                }
                else
                {
                    _btrStatus = _datFile.GetNext(keyNumber);
                }
            }
            // The list is always returned, never null. If positioning fails or nothing matches, it
            // comes back empty.
            return returnValue;
        }

        /// <summary>
        /// Gets the very next record in the btrieve file.
        /// </summary>
        /// <param name="commonObject">Object that will contain the record returned.</param>
        /// <returns>Btrieve status code.</returns>
        public BtrStatus GetNext(ref DVSA5 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetNext, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the very previous record in the btrieve file.
        /// </summary>
        /// <param name="commonObject">Object that will contain the record returned.</param>
        /// <returns>Btrieve status code.</returns>
        public BtrStatus GetPrevious(ref DVSA5 commonObject, short keyNumber = 0)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.GetPrevious, ref commonObject, keyNumber);
        }

        /// <summary>
        /// Gets the current record based on the last Get operation that has occurred.
        /// </summary>
        /// <param name="commonObject">Object that will contain the record returned.</param>
        /// <returns>Btrieve status code.</returns>
        public BtrStatus GoToBookMark(ref DVSA5 commonObject)
        {
            // With no bookmark set, nothing is read and commonObject is left unchanged. The status
            // becomes GetDirectRecordFailed.
            if (_datFile.BookmarkIsSet)
            {
                _btrStatus = _datFile.GetDirect(_datFile.Bookmark, _datFile.BookmarkKey);
                if (_btrStatus == BtrStatus.NoError)
                {
                    commonObject.tRecBuffer = _datFile.Record.ValueRaw;
                }
                else
                {
                    // A failed direct read clears the object, the same as the Get methods do.
                    commonObject.tClearRec();
                }

                return _btrStatus;
            }

            _btrStatus = BtrStatus.GetDirectRecordFailed;
            return _btrStatus;
        }

        /// <summary>
        /// Gets the very first record in the btrieve file using StepFirst.
        /// </summary>
        /// <param name="commonObject">Object that will contain the record returned.</param>
        /// <returns>Btrieve status code.</returns>
        public BtrStatus StepFirst(ref DVSA5 commonObject)
        {
            // Step operations take no key and walk the file in physical order, not key order.
            return ExecuteBtrieveGetOperation(BtrOpCode.StepFirst, ref commonObject);
        }

        /// <summary>
        /// Gets the very last record in the btrieve file using StepLast.
        /// </summary>
        /// <param name="commonObject">Object that will contain the record returned.</param>
        /// <returns>Btrieve status code.</returns>
        public BtrStatus StepLast(ref DVSA5 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepLast, ref commonObject);
        }

        /// <summary>
        /// Gets the very next record in the btrieve file using StepNext.
        /// </summary>
        /// <param name="commonObject">Object that will contain the record returned.</param>
        /// <returns>Btrieve status code.</returns>
        public BtrStatus StepNext(ref DVSA5 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepNext, ref commonObject);
        }

        /// <summary>
        /// Gets the very previous record in the btrieve file using StepPrevious.
        /// </summary>
        /// <param name="commonObject">Object that will contain the record returned.</param>
        /// <returns>Btrieve status code.</returns>
        public BtrStatus StepPrevious(ref DVSA5 commonObject)
        {
            return ExecuteBtrieveGetOperation(BtrOpCode.StepPrevious, ref commonObject);
        }

        /// <summary>
        /// Gets a common object populated with the RecordData.
        /// </summary>
        /// <returns>Common object.</returns>
        private DVSA5 GetRecordData()
        {
            var tmpclVituals = new DVSA5();
            tmpclVituals.tRecBuffer = _datFile.Record.ValueRaw;
            return tmpclVituals;
        }

        /// <summary>
        /// Executes any of the btrieve get operations to the datfile.
        /// </summary>
        /// <param name="operation">Btrieve operation to perform.</param>
        /// <param name="keyNumber">Key number to use.</param>
        /// <param name="commonObject">Object to be populated with the result of the operation (if requested).</param>
        /// <returns>Status code.</returns>
        private BtrStatus ExecuteBtrieveGetOperation(BtrOpCode operation, ref DVSA5 commonObject, short keyNumber = 0)
        {
            // The key values for a keyed read come from the record buffer, so the object's buffer
            // is loaded before every operation, including the Step operations, which ignore it.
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

            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }
            else
            {
                // On a miss the object is cleared, so the search key it held is gone, and a caller
                // must reload it before retrying.
                commonObject.tClearRec();
            }

            return _btrStatus;
        }

        /// <summary>
        /// Attempts to delete the provided record
        /// </summary>
        /// <param name="commonObject">The object to use for the delete</param>
        /// <returns>True if the record was deleted.</returns>
        public bool Delete(DVSA5 commonObject, short keyNumber = 0)
        {
            //check to see if record exists
            if (Exists(ref commonObject, keyNumber))
            {
                // Exists has just run the keyed read, so the delete follows that read with nothing
                // in between that could move the file position.
                _btrStatus = DeleteLast();
                if (_btrStatus == BtrStatus.NoError)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Attempts to insert the provided record.
        /// </summary>
        /// <param name="commonObject">Object to insert (and returns the row data).</param>
        /// <returns>Btrieve status code.</returns>
        public BtrStatus Insert(ref DVSA5 commonObject)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.InsertRecord();
            if (_btrStatus == BtrStatus.NoError)
            {
                // The buffer is read back after insert so the caller sees the row as stored.
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Insert or Update the provided record on the table
        /// </summary>
        /// <param name="commonObject">The record to insert or update</param>
        /// <param name="keyNumber">The key to use when searching</param>
        public bool InsertOrUpdate(DVSA5 commonObject, short keyNumber = 0)
        {
            var newCommon = new DVSA5();
            // The buffer is taken before Exists because Exists runs a read through the ref
            // argument that either fills commonObject with the stored record or clears it. The
            // write then uses the caller's values, while the caller's object ends up holding the
            // stored record or nothing.
            newCommon.tRecBuffer = commonObject.tRecBuffer;

            // see if record exists
            if (Exists(ref commonObject, keyNumber))
            {
                // Update writes to the record Exists just positioned on, using the caller's
                // values.
                return Update(ref newCommon) == BtrStatus.NoError;
            }
            return Insert(ref newCommon) == BtrStatus.NoError;
        }

        /// <summary>
        /// Saves a record by locking it.  The method updates the record's timestamp. If the record was not locked or the record needed to be
        /// inserted, this method re-locks the record.
        /// </summary>
        /// <param name="commonObject">Object that holds row data (and returns the row data).</param>
        /// <param name="keyNumber">Key number to use.</param>
        /// <returns>Btrieve Status Code.</returns>
        public BtrStatus SaveAndLockMulti(DVSA5 commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetEqualMultiLock);
        }

        /// <summary>
        /// Saves a record by locking it.  The method updates the record's timestamp. If the record was not locked or the record needed to be
        /// inserted, this method re-locks the record.
        /// </summary>
        /// <param name="commonObject">Object that holds row data (and returns the row data).</param>
        /// <param name="keyNumber">Key number to use.</param>
        /// <returns>Btrieve Status Code.</returns>
        public BtrStatus SaveAndLockSingle(DVSA5 commonObject, short keyNumber = 0)
        {
            return Save(commonObject, keyNumber, BtrOpCode.GetEqualSingleLock);
        }

        /// <summary>
        /// Attempts to save the specified common object on the btrieve data file.
        /// </summary>
        /// <param name="commonObject">Object to update/insert.</param>
        /// <returns>Native status code.</returns>
        public BtrStatus Update(ref DVSA5 commonObject)
        {
            // Btrieve updates the record the last read or lock positioned on, so a read or lock
            // must come right before this.
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // update the record
            _btrStatus = _datFile.UpdateRecord(-1);
            if (_btrStatus == BtrStatus.NoError)
            {
                commonObject.tRecBuffer = _datFile.Record.ValueRaw;
            }

            return _btrStatus;
        }

        /// <summary>
        /// Saves a record by locking it.  The method updates the record's timestamp. If the record was not locked or the record needed to be
        /// inserted, this method re-locks the record.
        /// </summary>
        /// <param name="commonObject">Object that holds row data (and returns the row data).</param>
        /// <param name="keyNumber">Key number to use.</param>
        /// <param name="lockType">Single or Multi record lock.  Defaults to no lock.</param>
        /// <returns>Btrieve Status Code.</returns>
        private BtrStatus Save(DVSA5 commonObject, short keyNumber = 0, BtrOpCode lockType = BtrOpCode.NoOp)
        {
            // Only no lock or the two GetEqual lock codes are accepted. Any other op code is
            // rejected before the buffer is touched.
            if (lockType != BtrOpCode.NoOp && lockType != BtrOpCode.GetEqualSingleLock && lockType != BtrOpCode.GetEqualMultiLock)
            {
                throw new ArgumentOutOfRangeException("lockType");
            }

            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            // check to see if record was locked
            if (_btrStatus == BtrStatus.NoError)
            {
                // update the record
                _btrStatus = _datFile.UpdateRecord(-1);
                // if the record didn't exist, insert it.
            }
            else
            {
                _btrStatus = _datFile.InsertRecord();
                if (_btrStatus == BtrStatus.NoError)
                {
                    // should the insert re-lock the record?
                    switch (lockType)
                    {
                        case BtrOpCode.GetEqualSingleLock:
                            // Only a new insert is re-locked. The update branch leaves the lock
                            // taken before Save as it is, and a lock conflict here throws
                            // RecordLockedException out of Save.
                            LockSingleRecord(ref commonObject, keyNumber);
                            break;
                        case BtrOpCode.GetEqualMultiLock:
                            LockMultiRecord(ref commonObject, keyNumber);
                            break;
                    }
                }
            }

            return _btrStatus;
        }

        /// <summary>
        /// Locks the record with a multi-record lock.
        /// </summary>
        /// <param name="commonObject">Object that maps to the database record.</param>
        /// <param name="keyNumber">Key number to use.</param>
        /// <returns>True if the lock operation succeeded.</returns>
        public bool LockMultiRecord(ref DVSA5 commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;

            _btrStatus = _datFile.LockMultiRecord(keyNumber);
            // The buffer is copied back whatever the status, unlike the Get methods, which clear
            // the object on failure.
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            // A lock held by someone else throws instead of returning false, so false only signals
            // other failures such as a record that was not found.
            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return _btrStatus == BtrStatus.NoError;
        }

        /// <summary>
        /// Locks the record with a single-record lock.
        /// </summary>
        /// <param name="commonObject">Object that maps to the database record.</param>
        /// <param name="keyNumber">Key number to use.</param>
        /// <returns>True if the lock operation succeeded.</returns>
        public bool LockSingleRecord(ref DVSA5 commonObject, short keyNumber)
        {
            _datFile.Record.ValueRaw = commonObject.tRecBuffer;
            _btrStatus = _datFile.LockSingleRecord(keyNumber);
            commonObject.tRecBuffer = _datFile.Record.ValueRaw;

            if (RecordWasLocked)
            {
                throw new RecordLockedException("Record or file is in use and cannot be locked for editing.");
            }

            return _btrStatus == BtrStatus.NoError;
        }
    }
}
